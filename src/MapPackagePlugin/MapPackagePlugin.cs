using System.ComponentModel.Composition;
using GisCore.PluginInterfaces;
using GisCore.PluginProperties;

namespace MapPackagePlugin
{
	/// <summary>
	/// The plug-in's main part: composed once by MEF with the host's map plug-in, it creates the
	/// visualizer, which registers the NTS graphics layer.
	/// </summary>
	[Export]
	public class MapPackagePlugin : IPluginInfo
	{
		private readonly MapVisualizer _mapVisualizer;

		[ImportingConstructor]
		public MapPackagePlugin(IMapPlugin mapPlugin)
		{
			_mapVisualizer = new MapVisualizer(mapPlugin);
		}
	}
}
