/*
 * Builds the dive, margin and depth-correction panel for the bathymetry group at Index 0. It is a
 * horizontal StackPanel holding three vertical columns, each a bold label above a
 * RadNumericUpDown. The numeric controls are kept in public properties so other code can read and
 * set their values. Each call to GetRegistrationControl replaces those properties with new
 * instances, so they point only at the controls from the latest call.
 */
using System.Windows;
using System.Windows.Controls;
using GisCore;
using Telerik.Windows.Controls;

namespace MapPackagePlugin.MenuItems.Bathymetry
{
	public class BathymerySetting : MenuControl
	{
		public RadNumericUpDown DepthCorrection { get; set; }
		public RadNumericUpDown Dive { get; set; }
		public RadNumericUpDown Margin { get; set; }
		public RadRibbonButton UseCorrection { get; set; }
		public CheckBox UseClassRendererCheckBox { get; set; }

		protected override MenuControlRegistration GetRegistration()
		{
			return new MenuControlRegistration
				   {
					   Path = "HomeRibbonTab/BathymeryRibbonGroup",
					   Index = 0,
					   MenuType = MenuControlType.Ribbon
				   };
		}

		protected override FrameworkElement GetRegistrationControl()
		{
			StackPanel uiStackPanel = new StackPanel()
				{
					Orientation = Orientation.Horizontal
				};

			StackPanel uiTopStackPanel = new StackPanel { Orientation = Orientation.Vertical };

			// All three labels share the margin 5,2,5,2 and bold weight, while the numeric
			// controls use 5 on every side.
			TextBlock diveLabel = new TextBlock()
				{
					Text = "Ponor [m]: ",
					Margin = new Thickness(5, 2, 5, 2),
					FontWeight = FontWeights.Bold
				};

			uiTopStackPanel.Children.Add(diveLabel);

			// Dive and Margin both have Minimum 0 and step by 0.01 per small change, which is one
			// centimetre given the metre labels.
			Dive = new RadNumericUpDown()
			{
				Minimum = 0,
				ToolTip = "Ponor lodi v metrech",
				SmallChange = 0.01,

				Margin = new Thickness(5)
			};

			uiTopStackPanel.Children.Add(Dive);

			uiStackPanel.Children.Add(uiTopStackPanel);

			StackPanel uiCenterStackPanel = new StackPanel { Orientation = Orientation.Vertical };

			TextBlock marginLabel = new TextBlock()
				{
					Text = "Marže [m]: ",
					Margin = new Thickness(5, 2, 5, 2),
					FontWeight = FontWeights.Bold
				};

			uiCenterStackPanel.Children.Add(marginLabel);

			// The inner Margin in this initializer is the new control's own
			// FrameworkElement.Margin; the outer Margin is this class's property.
			Margin = new RadNumericUpDown()
			{
				Minimum = 0,
				ToolTip = "Marže lodi v metrech",
				SmallChange = 0.01,

				Margin = new Thickness(5)
			};

			uiCenterStackPanel.Children.Add(Margin);

			uiStackPanel.Children.Add(uiCenterStackPanel);

			StackPanel uiBottomStackPanel = new StackPanel { Orientation = Orientation.Vertical };

			TextBlock depthCorectionLabel = new TextBlock()
				{
					Text = "Korekce hloubky [m]: ",
					Margin = new Thickness(5, 2, 5, 2),
					FontWeight = FontWeights.Bold
				};

			uiBottomStackPanel.Children.Add(depthCorectionLabel);

			// Unlike Dive and Margin, no Minimum is set here, so the control's default lower bound
			// governs the depth correction.
			DepthCorrection = new RadNumericUpDown()
				{
					ToolTip = "Hodnota korekce vodní hladiny",
					SmallChange = 0.01,
					Margin = new Thickness(5)
				};

			uiBottomStackPanel.Children.Add(DepthCorrection);

			uiStackPanel.Children.Add(uiBottomStackPanel);

			UseCorrection = new RadRibbonButton
				{
					Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large,
					Text = "Nastavit korekci",
					LargeImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri("/MapPackagePlugin;component/Images/water_level.png", System.UriKind.Relative))
				};

			UseClassRendererCheckBox = new CheckBox()
				{
					Content = "Zbarvení hloubnic",
					ToolTip = "Zobrazí hloubnice rozlišené barevně podle hloubky"
				};


			return uiStackPanel;
		}
	}
}
