using System.Windows.Controls;
using GARRIRO.Interne.IHM.ChampOption;

namespace GARRIRO.Ui.Interrupteur.Bridge
{
	/// <summary>
	/// Partie graphique d'une option de l'interrupteur : une case à cocher et son libellé.
	/// </summary>
	internal class InterrupteurOption : UIOption
	{
		public InterrupteurOption() : base( new CheckBox() )
		{
			Presenter = new CheckBoxPropertyBridge( this );
		}

		public CheckBox GetCheckBox()
		{
			return (CheckBox)Toggle;
		}

		public TextBlock GetTextBlock()
		{
			return Label;
		}
	}
}
