using System.Collections.Specialized;
using System.Windows.Controls;



namespace GARRIRO.Interne.IHM.ChampZR
{
	/// <summary>
	/// Liste box permettant de renvoyer des événements lors du remplacement complet de la source.
	/// </summary>
	internal class UIListBoxCtrl : ListBox, INotifyCollectionChanged
	{
		/// <summary>
		/// ListBox has no public item-change event, so one is added here.
		/// </summary>
		public event System.Collections.Specialized.NotifyCollectionChangedEventHandler CollectionChanged;

		protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e) {
			base.OnItemsChanged(e);
			// Raised after base handling, so listeners see the items already updated.
			if (CollectionChanged != null) {
				CollectionChanged(this, e);
			}
		}

	}
}
