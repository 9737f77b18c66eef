/*
 * Holds the map-package plugin's settings and reports their changes through
 * INotifyPropertyChanged; the class is a MEF export, and composition fills the imported plugin
 * info that GetPluginInfo hands back. Every Browsable(false) property follows one pattern: the
 * setter stores the value, then raises PropertyChanged through the Raise extension. There is no
 * equality check, so assigning the same value still notifies. TokenTimerInterval is the one plain
 * auto-property and raises nothing when it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Windows.Controls;
using GisCore;
using GisCore.PluginProperties;

namespace MapPackagePlugin
{
	[Export]
    public class MapPackagePluginProperties : APluginProperties<MapPackagePluginProperties>, INotifyPropertyChanged
	{
		private double _depthCorrection;
		private double _bathymeryDataOpacity;
		private Color _dataColor;
		private double _depthDive;
		private double _depthMargin;
		private List<double> _key;
		private List<double> _value;
		private DateTime? _timeCorrection;
		/// <summary>
		/// Filled by MEF composition with the MapPackagePlugin export, and null until composition
		/// has run.
		/// </summary>
		[Import(typeof(MapPackagePlugin))]
		private IPluginInfo _iPluginInfo;
		public MapPackagePluginProperties()
		{
			// Both lists start empty, so Key and Value are non-null until a setter assigns null;
			// adding items to a list raises no PropertyChanged, only replacing the whole list
			// does.
			_key = new List<double>();
			_value = new List<double>();
			TokenTimerInterval = 240;
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public override UserControl GetControl()
		{
			// No settings control is provided; callers get null.
			return null;
		}

		public override IPluginInfo GetPluginInfo()
		{
			return _iPluginInfo;
		}

		[DisplayName("Interval NTS")]
		[Description("Interval automamtického stažení nových NTS zpráv. Projeví se až po restartu aplikace.")]
		[Category("MapPackage")]
		public int TokenTimerInterval { get; set; }

		[Browsable(false)]
		public Color DataColor
		{
			get
			{
				return _dataColor;
			}
			set
			{
				_dataColor = value;
				PropertyChanged.Raise(() => DataColor);
			}
		}

		[Browsable(false)]
		public double DepthCorrection
		{
			get
			{
				return _depthCorrection;
			}
			set
			{
				_depthCorrection = value;
				PropertyChanged.Raise(() => DepthCorrection);
			}
		}

		[Browsable(false)]
		public double DepthDive
		{
			get
			{
				return _depthDive;
			}
			set
			{
				_depthDive = value;
				PropertyChanged.Raise(() => DepthDive);
			}
		}
	
		[Browsable(false)]
		public double DepthMargin
		{
			get
			{
				return _depthMargin;
			}
			set
			{
				_depthMargin = value;
				PropertyChanged.Raise(() => DepthMargin);
			}
		}

		[Browsable(false)]
		public List<double> Key
		{
			get
			{
				return _key;
			}
			set
			{
				_key = value;
				PropertyChanged.Raise(() => Key);
			}
		}

		[Browsable(false)]
		public List<double> Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
				PropertyChanged.Raise(() => Value);
			}
		}

		[Browsable(false)]
		public DateTime? TimeCorrection
		{
			get
			{
				return _timeCorrection;
			}
			set
			{
				_timeCorrection = value;
				PropertyChanged.Raise(() => TimeCorrection);
			}
		}
	}
}
