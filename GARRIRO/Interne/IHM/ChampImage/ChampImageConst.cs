/*
 * Constants for an image field's display mode, combined with bitwise OR: the low 16 bits
 * (imgMasqueMode) hold the mode number, bits 16 to 19 (imgMasquePosition) the alignment, and
 * higher bits extra flags.
 */
namespace GARRIRO.Interne.IHM.ChampImage
{
	internal class ChampImageConst
	{

		public ChampImageConst()
		{
		}

		// Types (Enums, Const, Structure...)
		public enum ImageMode
		{
			imgModeMini = 0,
			imgNormal = 1,
			imgCentre = 2,
			imgEtire = 3,
			imgRepete = 4,
			imgHomothetique = 0x5,
			imgHomothetiqueCentre = 0x6,
			imgHomothetiqueLarge = 0x7,
			imgHomothetiqueCentreLarge = 0x8,
			imgAdapte = 0x9,
			imgAdapteCentre = 0xA,
			imgModeMaxi = 0xB,
			imgModeSplash = 0x64,
			imgMasqueMode = 0xFFFF,
			/// <summary>
			/// Top and left alignment are zero, so they are simply the absence of alignment bits.
			/// </summary>
			imgVAligneHaut = 0x0,
			imgVAligneCentre = 0x10000,
			imgVAligneBas = 0x20000,
			imgHAligneGauche = 0x0,
			imgHAligneCentre = 0x40000,
			imgHAligneDroite = 0x80000,
			imgMasquePosition = 0xF0000,
			imgUtiliseDPI = 0x100000,
			imgAffichageHQ = 0x200000,
			imgDessineTout = 0x400000,
			imgCentre55 = 67,
			imgEtire55 = 69,
			imgHC55 = 72,
			imgMosaique55 = 77,
			imgNormal55 = 78,
			/// <summary>
			/// Same value as imgHomothetiqueLarge (7), and the next name equals
			/// imgHomothetiqueCentreLarge (8).
			/// </summary>
			imgHomothetiqueEtendu = 7,
			imgHomothetiqueEtenduCentre = imgHomothetiqueEtendu + 1,
			imgHomothetiqueSansAgrandissement = imgAdapte,
			/// <summary>
			/// Works out to 0x40000 | 0x10000 | 0x9 = 0x50009.
			/// </summary>
			imgHomothetiqueSansAgrandissementCentre = imgHAligneCentre | imgVAligneCentre | imgHomothetiqueSansAgrandissement
		}
	}
}
