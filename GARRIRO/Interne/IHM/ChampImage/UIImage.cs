/*
 * Image field control with a label: it builds a UIClientImage and installs it as its client zone,
 * exposing it so the field object can reach it.
 */
namespace GARRIRO.Interne.IHM.ChampImage
{
	internal class UIImage : GARRIRO.Interne.IHM.ChampALibelle.UIChampALibelle
	{


		private UIClientImage m_UIClientImage;
		public UIClientImage UIClientImage
		{
			get { return m_UIClientImage; }
		}


		public UIImage() : base()
		{

			m_UIClientImage = new UIClientImage();
			_SetZoneCliente(m_UIClientImage);
		}
	}
}
