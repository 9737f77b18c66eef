/*
 * Creates the graphics layer for NTS data, registers it with the map plugin, and loads the
 * plugin's XAML styles into a resource dictionary. The constructor stores the map plugin first
 * because CreateNtsGraphicsLayer registers the new layer through it. The layer is then reachable
 * through NtsGraphicsLayer, whose setter is private.
 */
using System;
using System.Windows;
using ESRI.ArcGIS.Client;
using GisCore.PluginInterfaces;
using NLog;

namespace MapPackagePlugin
{
	class MapVisualizer
	{
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		private readonly IMapPlugin _mapPlugin;
		private readonly ResourceDictionary _visualizerResourceDictionary;

        private GraphicsLayer _NtsGraphicsLayer;
        public GraphicsLayer NtsGraphicsLayer
        {
            get { return _NtsGraphicsLayer; }
            private set { _NtsGraphicsLayer = value; }
        }

		public MapVisualizer(IMapPlugin mapPlugin)
		{
			this._mapPlugin = mapPlugin;

			var styleDictionary = new ResourceDictionary();
			var uriStyle = new Uri("/MapPackagePlugin;component/Graphics/ResourceDictionary.xaml", UriKind.Relative);
			// Setting Source loads the XAML at this pack URI from the plugin assembly; the wrapper
			// dictionary then merges it as a child dictionary.
			styleDictionary.Source = uriStyle;

			_visualizerResourceDictionary = new ResourceDictionary();
			_visualizerResourceDictionary.MergedDictionaries.Add(styleDictionary);

            this.CreateNtsGraphicsLayer();
		}

        private void CreateNtsGraphicsLayer()
        {
            Logger.Debug("started");

            this.NtsGraphicsLayer = new GraphicsLayer { ID = "NtsGraphicsLayer" };
            _mapPlugin.RegisterLayer(NtsGraphicsLayer);
        }
	}
}
