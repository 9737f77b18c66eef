// Stand-in for ESRI's ArcGIS runtime (ESRI.ArcGIS.Client): only the layer types the plug-in uses.
namespace ESRI.ArcGIS.Client
{
    public abstract class Layer
    {
        public string ID { get; set; }
    }

    public class GraphicsLayer : Layer
    {
    }
}
