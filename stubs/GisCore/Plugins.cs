// Stand-in for the host's core library (GisCore): the contracts between the host and a plug-in.
using System.Windows.Controls;
using ESRI.ArcGIS.Client;

namespace GisCore.PluginInterfaces
{
    public interface IMapPlugin
    {
        bool IsBusy { get; }

        void RegisterLayer(Layer layer);
    }
}

namespace GisCore.PluginProperties
{
    public interface IPluginInfo
    {
    }

    public abstract class APluginProperties<T>
    {
        public abstract UserControl GetControl();

        public abstract IPluginInfo GetPluginInfo();
    }
}
