namespace GARRIRO.Interne.IHM.ChampALibelle
{
	using System;
	using System.Windows;
	using GARRIRO.Interne.IHM.IHMCore;

	/// <summary>
	/// Contenu de la zone cliente d'un UIChampALibelle
	/// </summary>
	public interface IUIControlZoneCliente
	{
		/// <summary>
		/// Contenu qui sera inséré et visualisé dans la zoneCliente
		/// </summary>
		UIChampBase ContenuZoneCliente{ get; }

		/// <summary>
		/// Cast de ContenuZoneCliente en IUIControl
		/// </summary>
		IUIControl UIControl { get; }

		/// <summary>
		/// Manager that receives properties the caption field does not handle itself.
		/// </summary>
		UIPropManagerBase UIPropManager { get; }

		/// <summary>
		/// Parent, UIChampALibelle, du contenu de la zone cliente
		/// </summary>
		UIChampALibelle ChampALibelle { get; set; }

		/// <summary>
		/// Donner une certaine marge au libellé au dessus du contenu de la zone cliente. 'null' = pas de marge
		/// </summary>
		int? nMargeLibelleTop { get; }
		/// <summary>
		/// Donner une certaine marge au libellé à gauche du contenu de la zone cliente. 'null' = pas de marge
		/// </summary>
		int? nMargeLibelleLeft { get; }

		/// <summary>
		/// Called after each arrange and after size changes so the content can rescale.
		/// </summary>
		void UpdateLayoutContenuZoneCliente();

		void AppliqueAncrage( Double dOffsetX, Double dOffsetY );
	}
}
