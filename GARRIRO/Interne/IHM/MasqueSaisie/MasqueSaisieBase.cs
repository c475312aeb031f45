using System.Windows.Input;
using GARRIRO.Interne.Util;
using GARRIRO.Public.Core.Types;

namespace GARRIRO.Interne.IHM.MasqueSaisie
{
	/// <summary>
	/// Représentation de un masque de saisie
	/// </summary>
	public abstract class MasqueSaisieBase : IMasqueSaisie
	{
		protected IUIControlPourMasque m_UIChamp;

		public abstract void vToValeurInterne();
		public abstract void vToValeurAffichee();

		public virtual void vSetUIChamp( IUIControlPourMasque champ )
		{
			m_UIChamp = champ;
		}

        protected MasqueSaisieBase(IUIControlPourMasque ChampPourMasque)
        {
            // The composite masks pass null here and only get a field later through vSetUIChamp,
            // so overrides must not assume the field is set.
            m_UIChamp = ChampPourMasque;
        }

		/// <summary>
		/// Default accepts every key; the AND and OR composites rely on this to be neutral.
		/// </summary>
		public virtual bool vbToucheValide( Key eTouche, int PlatformKeyCode )
		{
			return true;
		}

		public virtual ACTIONSAISIE veCaractereValide( char c, int nPosition )
		{
			return ACTIONSAISIE.Valide | ACTIONSAISIE.UpdateValeurInterne;
		}

        /// <summary>
        /// Événement provoqué lorsque le champ saisissable est en entrée.
        /// </summary>		
		public virtual void vOnChampEntree()
		{
		}

		/// <summary>
		/// Base behaviour only redisplays; the date mask overrides this to rebuild its zones from
		/// the stored value first.
		/// </summary>
		public virtual void vForceValeurInterne2ValeurAffichee()
		{
			vToValeurAffichee();
		}

		/// <summary>
		/// Appelé lorsq'un ou plusieurs caractères sont supprimés dans le champ
		/// </summary>
		/// <param name="nPosition">Position du début de la suppression</param>
		/// <param name="nNombre">Nombre de caratères supprimés</param>
		public virtual void vOnSupprimeCaractere(int nPosition, int nNombre)
		{
			vToValeurInterne();
		}

		public virtual void vOnChangeValeurInterne()
		{
			vToValeurAffichee();
		}

		public virtual WDObjet vGetValeurObjet( string sValeur )
		{
			return new WDChaine(sValeur);
		}


		/// <summary>
		/// Indique si le champ est actuellement en saisie ou pas
		/// </summary>
		public bool EnSaisie { get; set; }
	}
}
