/*
 * A key and value pair describing a sign, with a string key and any object as the value; each
 * setter raises PropertyChanged on every assignment, whether the value changed or not.
 */
using System.ComponentModel;
using GisCore;

namespace MapPackagePlugin.Model
{
	public class DescriptionSign : INotifyPropertyChanged
	{
		private string _key;
		private object _value;

		public event PropertyChangedEventHandler PropertyChanged;

		public string Key
		{
			get
			{ return _key; }
			set
			{
				_key = value;
				PropertyChanged.Raise(() => Key);
			}
		}

		public object Value
		{
			get
			{ return _value; }
			set
			{
				_value = value;
				PropertyChanged.Raise(() => Value);
			}
		}
	}
}
