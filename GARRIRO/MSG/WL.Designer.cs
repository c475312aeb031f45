namespace GARRIRO.MSG {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class WL {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
             internal WL() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARRIRO.MSG.WL", typeof(WL).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Abs {
            get {
                return ResourceManager.GetString("Abs", resourceCulture);
            }
        }
        
        public static string Age {
            get {
                return ResourceManager.GetString("Age", resourceCulture);
            }
        }
        
        public static string Ajoute {
            get {
                return ResourceManager.GetString("Ajoute", resourceCulture);
            }
        }
        
        public static string Arrondi {
            get {
                return ResourceManager.GetString("Arrondi", resourceCulture);
            }
        }
        
        public static string ArrondiInferieur {
            get {
                return ResourceManager.GetString("ArrondiInferieur", resourceCulture);
            }
        }
        
        public static string ArrondiSuperieur {
            get {
                return ResourceManager.GetString("ArrondiSuperieur", resourceCulture);
            }
        }
        
        public static string BufferVersHexa {
            get {
                return ResourceManager.GetString("BufferVersHexa", resourceCulture);
            }
        }
        
        public static string CadrageHorizontal {
            get {
                return ResourceManager.GetString("CadrageHorizontal", resourceCulture);
            }
        }
        
        public static string CadrageVertical {
            get {
                return ResourceManager.GetString("CadrageVertical", resourceCulture);
            }
        }
        
        public static string CapteurDetecteChangementAcceleration {
            get {
                return ResourceManager.GetString("CapteurDetecteChangementAcceleration", resourceCulture);
            }
        }
        
        public static string CapteurDetecteChangementOrientation {
            get {
                return ResourceManager.GetString("CapteurDetecteChangementOrientation", resourceCulture);
            }
        }
        
        public static string CapteurDetecteDebutSecousses {
            get {
                return ResourceManager.GetString("CapteurDetecteDebutSecousses", resourceCulture);
            }
        }
        
        public static string CapteurDetecteFinSecousses {
            get {
                return ResourceManager.GetString("CapteurDetecteFinSecousses", resourceCulture);
            }
        }
        
        public static string CapteurRecupereOrientation {
            get {
                return ResourceManager.GetString("CapteurRecupereOrientation", resourceCulture);
            }
        }
        
        public static string CaractUnicode {
            get {
                return ResourceManager.GetString("CaractUnicode", resourceCulture);
            }
        }
        
        public static string ChaineCompare {
            get {
                return ResourceManager.GetString("ChaineCompare", resourceCulture);
            }
        }
        
        public static string ChaineConstruit {
            get {
                return ResourceManager.GetString("ChaineConstruit", resourceCulture);
            }
        }
        
        public static string ChaineFormate {
            get {
                return ResourceManager.GetString("ChaineFormate", resourceCulture);
            }
        }
        
        public static string ChaineOccurrence {
            get {
                return ResourceManager.GetString("ChaineOccurrence", resourceCulture);
            }
        }
        
        public static string ChaineVersDate {
            get {
                return ResourceManager.GetString("ChaineVersDate", resourceCulture);
            }
        }
        
        public static string ChaineVersDuree {
            get {
                return ResourceManager.GetString("ChaineVersDuree", resourceCulture);
            }
        }
        
        public static string ChaineVersTableau {
            get {
                return ResourceManager.GetString("ChaineVersTableau", resourceCulture);
            }
        }
        
        public static string ChaineVersUTF8 {
            get {
                return ResourceManager.GetString("ChaineVersUTF8", resourceCulture);
            }
        }
        
        public static string ChampEnCours {
            get {
                return ResourceManager.GetString("ChampEnCours", resourceCulture);
            }
        }
        
        public static string ChampExiste {
            get {
                return ResourceManager.GetString("ChampExiste", resourceCulture);
            }
        }
        
        public static string Cherche {
            get {
                return ResourceManager.GetString("Cherche", resourceCulture);
            }
        }
        
        public static string ChronoDebut {
            get {
                return ResourceManager.GetString("ChronoDebut", resourceCulture);
            }
        }
        
        public static string ChronoFin {
            get {
                return ResourceManager.GetString("ChronoFin", resourceCulture);
            }
        }
        
        public static string ChronoPause {
            get {
                return ResourceManager.GetString("ChronoPause", resourceCulture);
            }
        }
        
        public static string ChronoReprend {
            get {
                return ResourceManager.GetString("ChronoReprend", resourceCulture);
            }
        }
        
        public static string ChronoValeur {
            get {
                return ResourceManager.GetString("ChronoValeur", resourceCulture);
            }
        }
        
        public static string Complete {
            get {
                return ResourceManager.GetString("Complete", resourceCulture);
            }
        }
        
        public static string CompleteRep {
            get {
                return ResourceManager.GetString("CompleteRep", resourceCulture);
            }
        }
        
        public static string CoTang {
            get {
                return ResourceManager.GetString("CoTang", resourceCulture);
            }
        }
        
        public static string CSVVersTableau {
            get {
                return ResourceManager.GetString("CSVVersTableau", resourceCulture);
            }
        }
        
        public static string DateDifference {
            get {
                return ResourceManager.GetString("DateDifference", resourceCulture);
            }
        }
        
        public static string DateDuJour {
            get {
                return ResourceManager.GetString("DateDuJour", resourceCulture);
            }
        }
        
        public static string DateHeureDifference {
            get {
                return ResourceManager.GetString("DateHeureDifference", resourceCulture);
            }
        }
        
        public static string DateHeureLocaleVersUTC {
            get {
                return ResourceManager.GetString("DateHeureLocaleVersUTC", resourceCulture);
            }
        }
        
        public static string DateHeureParDefaut {
            get {
                return ResourceManager.GetString("DateHeureParDefaut", resourceCulture);
            }
        }
        
        public static string DateHeureSys {
            get {
                return ResourceManager.GetString("DateHeureSys", resourceCulture);
            }
        }
        
        public static string DateHeureUTCVersLocale {
            get {
                return ResourceManager.GetString("DateHeureUTCVersLocale", resourceCulture);
            }
        }
        
        public static string DateValide {
            get {
                return ResourceManager.GetString("DateValide", resourceCulture);
            }
        }
        
        public static string DateVersChaine {
            get {
                return ResourceManager.GetString("DateVersChaine", resourceCulture);
            }
        }
        
        public static string DateVersEntier {
            get {
                return ResourceManager.GetString("DateVersEntier", resourceCulture);
            }
        }
        
        public static string DateVersJourEnLettre {
            get {
                return ResourceManager.GetString("DateVersJourEnLettre", resourceCulture);
            }
        }
        
        public static string DateVersMoisEnLettre {
            get {
                return ResourceManager.GetString("DateVersMoisEnLettre", resourceCulture);
            }
        }
        
        public static string DateVersNumeroDeSemaine {
            get {
                return ResourceManager.GetString("DateVersNumeroDeSemaine", resourceCulture);
            }
        }
        
        public static string dDebutDessin {
            get {
                return ResourceManager.GetString("dDebutDessin", resourceCulture);
            }
        }
        
        public static string DecompleteRep {
            get {
                return ResourceManager.GetString("DecompleteRep", resourceCulture);
            }
        }
        
        public static string dFinDessin {
            get {
                return ResourceManager.GetString("dFinDessin", resourceCulture);
            }
        }
        
        public static string dLigne {
            get {
                return ResourceManager.GetString("dLigne", resourceCulture);
            }
        }
        
        public static string DonneCouleur {
            get {
                return ResourceManager.GetString("DonneCouleur", resourceCulture);
            }
        }
        
        public static string DonneFocus {
            get {
                return ResourceManager.GetString("DonneFocus", resourceCulture);
            }
        }
        
        public static string dPoint {
            get {
                return ResourceManager.GetString("dPoint", resourceCulture);
            }
        }
        
        public static string dRectangle {
            get {
                return ResourceManager.GetString("dRectangle", resourceCulture);
            }
        }
        
        public static string Droite {
            get {
                return ResourceManager.GetString("Droite", resourceCulture);
            }
        }
        
        public static string DureeVersChaine {
            get {
                return ResourceManager.GetString("DureeVersChaine", resourceCulture);
            }
        }
        
        public static string EntierVersDate {
            get {
                return ResourceManager.GetString("EntierVersDate", resourceCulture);
            }
        }
        
        public static string EntierVersHeure {
            get {
                return ResourceManager.GetString("EntierVersHeure", resourceCulture);
            }
        }
        
        public static string EntierVersJour {
            get {
                return ResourceManager.GetString("EntierVersJour", resourceCulture);
            }
        }
        
        public static string EntierVersJourEnLettre {
            get {
                return ResourceManager.GetString("EntierVersJourEnLettre", resourceCulture);
            }
        }
        
        public static string EntierVersMoisEnLettre {
            get {
                return ResourceManager.GetString("EntierVersMoisEnLettre", resourceCulture);
            }
        }
        
        public static string EntierVersNumeroDeSemaine {
            get {
                return ResourceManager.GetString("EntierVersNumeroDeSemaine", resourceCulture);
            }
        }
        
        public static string Erreur {
            get {
                return ResourceManager.GetString("Erreur", resourceCulture);
            }
        }
        
        public static string ErreurInfo {
            get {
                return ResourceManager.GetString("ErreurInfo", resourceCulture);
            }
        }
        
        public static string ExecuteThreadPrincipal {
            get {
                return ResourceManager.GetString("ExecuteThreadPrincipal", resourceCulture);
            }
        }
        
        public static string ExecuteTraitement {
            get {
                return ResourceManager.GetString("ExecuteTraitement", resourceCulture);
            }
        }
        
        public static string ExeInfo {
            get {
                return ResourceManager.GetString("ExeInfo", resourceCulture);
            }
        }
        
        public static string ExtraitChaine {
            get {
                return ResourceManager.GetString("ExtraitChaine", resourceCulture);
            }
        }
        
        public static string Factorielle {
            get {
                return ResourceManager.GetString("Factorielle", resourceCulture);
            }
        }
        
        public static string fChangeTaille {
            get {
                return ResourceManager.GetString("fChangeTaille", resourceCulture);
            }
        }
        
        public static string fChargeBuffer {
            get {
                return ResourceManager.GetString("fChargeBuffer", resourceCulture);
            }
        }
        
        public static string fChargeTexte {
            get {
                return ResourceManager.GetString("fChargeTexte", resourceCulture);
            }
        }
        
        public static string fCompare {
            get {
                return ResourceManager.GetString("fCompare", resourceCulture);
            }
        }
        
        public static string fCopieFichier {
            get {
                return ResourceManager.GetString("fCopieFichier", resourceCulture);
            }
        }
        
        public static string fCree {
            get {
                return ResourceManager.GetString("fCree", resourceCulture);
            }
        }
        
        public static string fDeplaceFichier {
            get {
                return ResourceManager.GetString("fDeplaceFichier", resourceCulture);
            }
        }
        
        public static string fEcrit {
            get {
                return ResourceManager.GetString("fEcrit", resourceCulture);
            }
        }
        
        public static string fEcritLigne {
            get {
                return ResourceManager.GetString("fEcritLigne", resourceCulture);
            }
        }
        
        public static string FenEnCours {
            get {
                return ResourceManager.GetString("FenEnCours", resourceCulture);
            }
        }
        
        public static string FenEnExecution {
            get {
                return ResourceManager.GetString("FenEnExecution", resourceCulture);
            }
        }
        
        public static string FenInitialisee {
            get {
                return ResourceManager.GetString("FenInitialisee", resourceCulture);
            }
        }
        
        public static string Ferme {
            get {
                return ResourceManager.GetString("Ferme", resourceCulture);
            }
        }
        
        public static string fExtraitChemin {
            get {
                return ResourceManager.GetString("fExtraitChemin", resourceCulture);
            }
        }
        
        public static string fExtraitRessource {
            get {
                return ResourceManager.GetString("fExtraitRessource", resourceCulture);
            }
        }
        
        public static string fFerme {
            get {
                return ResourceManager.GetString("fFerme", resourceCulture);
            }
        }
        
        public static string fFichierExiste {
            get {
                return ResourceManager.GetString("fFichierExiste", resourceCulture);
            }
        }
        
        public static string FinProgramme {
            get {
                return ResourceManager.GetString("FinProgramme", resourceCulture);
            }
        }
        
        public static string FinTimerSys {
            get {
                return ResourceManager.GetString("FinTimerSys", resourceCulture);
            }
        }
        
        public static string fListeFichier {
            get {
                return ResourceManager.GetString("fListeFichier", resourceCulture);
            }
        }
        
        public static string fListeRepertoire {
            get {
                return ResourceManager.GetString("fListeRepertoire", resourceCulture);
            }
        }
        
        public static string fLit {
            get {
                return ResourceManager.GetString("fLit", resourceCulture);
            }
        }
        
        public static string fLitLigne {
            get {
                return ResourceManager.GetString("fLitLigne", resourceCulture);
            }
        }
        
        public static string fNomFichier {
            get {
                return ResourceManager.GetString("fNomFichier", resourceCulture);
            }
        }
        
        public static string fOuvre {
            get {
                return ResourceManager.GetString("fOuvre", resourceCulture);
            }
        }
        
        public static string fPositionne {
            get {
                return ResourceManager.GetString("fPositionne", resourceCulture);
            }
        }
        
        public static string fRenomme {
            get {
                return ResourceManager.GetString("fRenomme", resourceCulture);
            }
        }
        
        public static string fRepCree {
            get {
                return ResourceManager.GetString("fRepCree", resourceCulture);
            }
        }
        
        public static string fRepertoireExiste {
            get {
                return ResourceManager.GetString("fRepertoireExiste", resourceCulture);
            }
        }
        
        public static string fRepParent {
            get {
                return ResourceManager.GetString("fRepParent", resourceCulture);
            }
        }
        
        public static string fRepSupprime {
            get {
                return ResourceManager.GetString("fRepSupprime", resourceCulture);
            }
        }
        
        public static string fSauveBuffer {
            get {
                return ResourceManager.GetString("fSauveBuffer", resourceCulture);
            }
        }
        
        public static string fSauveTexte {
            get {
                return ResourceManager.GetString("fSauveTexte", resourceCulture);
            }
        }
        
        public static string fTaille {
            get {
                return ResourceManager.GetString("fTaille", resourceCulture);
            }
        }
        
        public static string Gauche {
            get {
                return ResourceManager.GetString("Gauche", resourceCulture);
            }
        }
        
        public static string geoDistance {
            get {
                return ResourceManager.GetString("geoDistance", resourceCulture);
            }
        }
        
        public static string GPSDernierePosition {
            get {
                return ResourceManager.GetString("GPSDernierePosition", resourceCulture);
            }
        }
        
        public static string GPSEtat {
            get {
                return ResourceManager.GetString("GPSEtat", resourceCulture);
            }
        }
        
        public static string GPSRecuperePosition {
            get {
                return ResourceManager.GetString("GPSRecuperePosition", resourceCulture);
            }
        }
        
        public static string GPSSuitDeplacement {
            get {
                return ResourceManager.GetString("GPSSuitDeplacement", resourceCulture);
            }
        }
        
        public static string GPSTermine {
            get {
                return ResourceManager.GetString("GPSTermine", resourceCulture);
            }
        }
        
        public static string Hasard {
            get {
                return ResourceManager.GetString("Hasard", resourceCulture);
            }
        }
        
        public static string HeureDifference {
            get {
                return ResourceManager.GetString("HeureDifference", resourceCulture);
            }
        }
        
        public static string HeureValide {
            get {
                return ResourceManager.GetString("HeureValide", resourceCulture);
            }
        }
        
        public static string HeureVersChaine {
            get {
                return ResourceManager.GetString("HeureVersChaine", resourceCulture);
            }
        }
        
        public static string HeureVersEntier {
            get {
                return ResourceManager.GetString("HeureVersEntier", resourceCulture);
            }
        }
        
        public static string HexaVersBuffer {
            get {
                return ResourceManager.GetString("HexaVersBuffer", resourceCulture);
            }
        }
        
        public static string HTTPDonneResultat {
            get {
                return ResourceManager.GetString("HTTPDonneResultat", resourceCulture);
            }
        }
        
        public static string HTTPRequete {
            get {
                return ResourceManager.GetString("HTTPRequete", resourceCulture);
            }
        }
        
        public static string HTTPTimeOut {
            get {
                return ResourceManager.GetString("HTTPTimeOut", resourceCulture);
            }
        }
        
        public static string Info {
            get {
                return ResourceManager.GetString("Info", resourceCulture);
            }
        }
        
        public static string IniEcrit {
            get {
                return ResourceManager.GetString("IniEcrit", resourceCulture);
            }
        }
        
        public static string IniLit {
            get {
                return ResourceManager.GetString("IniLit", resourceCulture);
            }
        }
        
        public static string InitHasard {
            get {
                return ResourceManager.GetString("InitHasard", resourceCulture);
            }
        }
        
        public static string Insere {
            get {
                return ResourceManager.GetString("Insere", resourceCulture);
            }
        }
        
        public static string JourFerie {
            get {
                return ResourceManager.GetString("JourFerie", resourceCulture);
            }
        }
        
        public static string JourFerieAjoute {
            get {
                return ResourceManager.GetString("JourFerieAjoute", resourceCulture);
            }
        }
        
        public static string JourFerieSupprimeTout {
            get {
                return ResourceManager.GetString("JourFerieSupprimeTout", resourceCulture);
            }
        }
        
        public static string Maintenant {
            get {
                return ResourceManager.GetString("Maintenant", resourceCulture);
            }
        }
        
        public static string Majuscule {
            get {
                return ResourceManager.GetString("Majuscule", resourceCulture);
            }
        }
        
        public static string Milieu {
            get {
                return ResourceManager.GetString("Milieu", resourceCulture);
            }
        }
        
        public static string Minuscule {
            get {
                return ResourceManager.GetString("Minuscule", resourceCulture);
            }
        }
        
        public static string Moyenne {
            get {
                return ResourceManager.GetString("Moyenne", resourceCulture);
            }
        }
        
        public static string NumeroDeSemaine {
            get {
                return ResourceManager.GetString("NumeroDeSemaine", resourceCulture);
            }
        }
        
        public static string OuvreFille {
            get {
                return ResourceManager.GetString("OuvreFille", resourceCulture);
            }
        }
        
        public static string Paques {
            get {
                return ResourceManager.GetString("Paques", resourceCulture);
            }
        }
        
        public static string PartieDecimale {
            get {
                return ResourceManager.GetString("PartieDecimale", resourceCulture);
            }
        }
        
        public static string PartieEntiere {
            get {
                return ResourceManager.GetString("PartieEntiere", resourceCulture);
            }
        }
        
        public static string Position {
            get {
                return ResourceManager.GetString("Position", resourceCulture);
            }
        }
        
        public static string ProjetInfo {
            get {
                return ResourceManager.GetString("ProjetInfo", resourceCulture);
            }
        }
        
        public static string PropAltitude {
            get {
                return ResourceManager.GetString("PropAltitude", resourceCulture);
            }
        }
        
        public static string PropAltitudeValide {
            get {
                return ResourceManager.GetString("PropAltitudeValide", resourceCulture);
            }
        }
        
        public static string PropAncrage {
            get {
                return ResourceManager.GetString("PropAncrage", resourceCulture);
            }
        }
        
        public static string PropAnnee {
            get {
                return ResourceManager.GetString("PropAnnee", resourceCulture);
            }
        }
        
        public static string PropCouleur {
            get {
                return ResourceManager.GetString("PropCouleur", resourceCulture);
            }
        }
        
        public static string PropCouleurFond {
            get {
                return ResourceManager.GetString("PropCouleurFond", resourceCulture);
            }
        }
        
        public static string PropDateMesure {
            get {
                return ResourceManager.GetString("PropDateMesure", resourceCulture);
            }
        }
        
        public static string PropDirection {
            get {
                return ResourceManager.GetString("PropDirection", resourceCulture);
            }
        }
        
        public static string PropDirectionValide {
            get {
                return ResourceManager.GetString("PropDirectionValide", resourceCulture);
            }
        }
        
        public static string PropEnHeures {
            get {
                return ResourceManager.GetString("PropEnHeures", resourceCulture);
            }
        }
        
        public static string PropEnJours {
            get {
                return ResourceManager.GetString("PropEnJours", resourceCulture);
            }
        }
        
        public static string PropEnMillisecondes {
            get {
                return ResourceManager.GetString("PropEnMillisecondes", resourceCulture);
            }
        }
        
        public static string PropEnMinutes {
            get {
                return ResourceManager.GetString("PropEnMinutes", resourceCulture);
            }
        }
        
        public static string PropEnSecondes {
            get {
                return ResourceManager.GetString("PropEnSecondes", resourceCulture);
            }
        }
        
        public static string PropEtat {
            get {
                return ResourceManager.GetString("PropEtat", resourceCulture);
            }
        }
        
        public static string PropEtatInitial {
            get {
                return ResourceManager.GetString("PropEtatInitial", resourceCulture);
            }
        }
        
        public static string PropHauteur {
            get {
                return ResourceManager.GetString("PropHauteur", resourceCulture);
            }
        }
        
        public static string PropHauteurInitiale {
            get {
                return ResourceManager.GetString("PropHauteurInitiale", resourceCulture);
            }
        }
        
        public static string PropHauteurLigne {
            get {
                return ResourceManager.GetString("PropHauteurLigne", resourceCulture);
            }
        }
        
        public static string PropHeure {
            get {
                return ResourceManager.GetString("PropHeure", resourceCulture);
            }
        }
        
        public static string PropImage {
            get {
                return ResourceManager.GetString("PropImage", resourceCulture);
            }
        }
        
        public static string PropImageEtat {
            get {
                return ResourceManager.GetString("PropImageEtat", resourceCulture);
            }
        }
        
        public static string PropImageFond {
            get {
                return ResourceManager.GetString("PropImageFond", resourceCulture);
            }
        }
        
        public static string PropImageFondEtat {
            get {
                return ResourceManager.GetString("PropImageFondEtat", resourceCulture);
            }
        }
        
        public static string PropImageMode {
            get {
                return ResourceManager.GetString("PropImageMode", resourceCulture);
            }
        }
        
        public static string PropJour {
            get {
                return ResourceManager.GetString("PropJour", resourceCulture);
            }
        }
        
        public static string PropLargeur {
            get {
                return ResourceManager.GetString("PropLargeur", resourceCulture);
            }
        }
        
        public static string PropLargeurInitiale {
            get {
                return ResourceManager.GetString("PropLargeurInitiale", resourceCulture);
            }
        }
        
        public static string PropLatitude {
            get {
                return ResourceManager.GetString("PropLatitude", resourceCulture);
            }
        }
        
        public static string PropLibelle {
            get {
                return ResourceManager.GetString("PropLibelle", resourceCulture);
            }
        }
        
        public static string PropLongitude {
            get {
                return ResourceManager.GetString("PropLongitude", resourceCulture);
            }
        }
        
        public static string PropMasqueSaisie {
            get {
                return ResourceManager.GetString("PropMasqueSaisie", resourceCulture);
            }
        }
        
        public static string PropMilliseconde {
            get {
                return ResourceManager.GetString("PropMilliseconde", resourceCulture);
            }
        }
        
        public static string PropMinute {
            get {
                return ResourceManager.GetString("PropMinute", resourceCulture);
            }
        }
        
        public static string PropMois {
            get {
                return ResourceManager.GetString("PropMois", resourceCulture);
            }
        }
        
        public static string PropMultiligne {
            get {
                return ResourceManager.GetString("PropMultiligne", resourceCulture);
            }
        }
        
        public static string PropNom {
            get {
                return ResourceManager.GetString("PropNom", resourceCulture);
            }
        }
        
        public static string PropNombreColonne {
            get {
                return ResourceManager.GetString("PropNombreColonne", resourceCulture);
            }
        }
        
        public static string PropNomComplet {
            get {
                return ResourceManager.GetString("PropNomComplet", resourceCulture);
            }
        }
        
        public static string PropNote {
            get {
                return ResourceManager.GetString("PropNote", resourceCulture);
            }
        }
        
        public static string PropOccurrence {
            get {
                return ResourceManager.GetString("PropOccurrence", resourceCulture);
            }
        }
        
        public static string PropPartieDate {
            get {
                return ResourceManager.GetString("PropPartieDate", resourceCulture);
            }
        }
        
        public static string PropPartieHeure {
            get {
                return ResourceManager.GetString("PropPartieHeure", resourceCulture);
            }
        }
        
        public static string PropPoliceBarre {
            get {
                return ResourceManager.GetString("PropPoliceBarre", resourceCulture);
            }
        }
        
        public static string PropPoliceGras {
            get {
                return ResourceManager.GetString("PropPoliceGras", resourceCulture);
            }
        }
        
        public static string PropPoliceItalique {
            get {
                return ResourceManager.GetString("PropPoliceItalique", resourceCulture);
            }
        }
        
        public static string PropPoliceNom {
            get {
                return ResourceManager.GetString("PropPoliceNom", resourceCulture);
            }
        }
        
        public static string PropPoliceSouligne {
            get {
                return ResourceManager.GetString("PropPoliceSouligne", resourceCulture);
            }
        }
        
        public static string PropPoliceTaille {
            get {
                return ResourceManager.GetString("PropPoliceTaille", resourceCulture);
            }
        }
        
        public static string PropPrecision {
            get {
                return ResourceManager.GetString("PropPrecision", resourceCulture);
            }
        }
        
        public static string PropPrecisionValide {
            get {
                return ResourceManager.GetString("PropPrecisionValide", resourceCulture);
            }
        }
        
        public static string PropSeconde {
            get {
                return ResourceManager.GetString("PropSeconde", resourceCulture);
            }
        }
        
        public static string PropSecuriteHTML {
            get {
                return ResourceManager.GetString("PropSecuriteHTML", resourceCulture);
            }
        }
        
        public static string PropTauxAncrageBas {
            get {
                return ResourceManager.GetString("PropTauxAncrageBas", resourceCulture);
            }
        }
        
        public static string PropTauxAncrageDroite {
            get {
                return ResourceManager.GetString("PropTauxAncrageDroite", resourceCulture);
            }
        }
        
        public static string PropTauxAncrageHauteur {
            get {
                return ResourceManager.GetString("PropTauxAncrageHauteur", resourceCulture);
            }
        }
        
        public static string PropTauxAncrageLargeur {
            get {
                return ResourceManager.GetString("PropTauxAncrageLargeur", resourceCulture);
            }
        }
        
        public static string PropTitreNote {
            get {
                return ResourceManager.GetString("PropTitreNote", resourceCulture);
            }
        }
        
        public static string PropTroisEtats {
            get {
                return ResourceManager.GetString("PropTroisEtats", resourceCulture);
            }
        }
        
        public static string PropType {
            get {
                return ResourceManager.GetString("PropType", resourceCulture);
            }
        }
        
        public static string PropValeurAffichee {
            get {
                return ResourceManager.GetString("PropValeurAffichee", resourceCulture);
            }
        }
        
        public static string PropValeurInitiale {
            get {
                return ResourceManager.GetString("PropValeurInitiale", resourceCulture);
            }
        }
        
        public static string PropValeurRenvoyee {
            get {
                return ResourceManager.GetString("PropValeurRenvoyee", resourceCulture);
            }
        }
        
        public static string PropVide {
            get {
                return ResourceManager.GetString("PropVide", resourceCulture);
            }
        }
        
        public static string PropVisible {
            get {
                return ResourceManager.GetString("PropVisible", resourceCulture);
            }
        }
        
        public static string PropVisibleInitial {
            get {
                return ResourceManager.GetString("PropVisibleInitial", resourceCulture);
            }
        }
        
        public static string PropVitesse {
            get {
                return ResourceManager.GetString("PropVitesse", resourceCulture);
            }
        }
        
        public static string PropVitesseValide {
            get {
                return ResourceManager.GetString("PropVitesseValide", resourceCulture);
            }
        }
        
        public static string PropX {
            get {
                return ResourceManager.GetString("PropX", resourceCulture);
            }
        }
        
        public static string PropXInitial {
            get {
                return ResourceManager.GetString("PropXInitial", resourceCulture);
            }
        }
        
        public static string PropY {
            get {
                return ResourceManager.GetString("PropY", resourceCulture);
            }
        }
        
        public static string PropYInitial {
            get {
                return ResourceManager.GetString("PropYInitial", resourceCulture);
            }
        }
        
        public static string Racine {
            get {
                return ResourceManager.GetString("Racine", resourceCulture);
            }
        }
        
        public static string RelanceProgramme {
            get {
                return ResourceManager.GetString("RelanceProgramme", resourceCulture);
            }
        }
        
        public static string Remplace {
            get {
                return ResourceManager.GetString("Remplace", resourceCulture);
            }
        }
        
        public static string Repete {
            get {
                return ResourceManager.GetString("Repete", resourceCulture);
            }
        }
        
        public static string RepriseSaisie {
            get {
                return ResourceManager.GetString("RepriseSaisie", resourceCulture);
            }
        }
        
        public static string Sablier {
            get {
                return ResourceManager.GetString("Sablier", resourceCulture);
            }
        }
        
        public static string SansAccent {
            get {
                return ResourceManager.GetString("SansAccent", resourceCulture);
            }
        }
        
        public static string SansCaractere {
            get {
                return ResourceManager.GetString("SansCaractere", resourceCulture);
            }
        }
        
        public static string SansEspace {
            get {
                return ResourceManager.GetString("SansEspace", resourceCulture);
            }
        }
        
        public static string SignalCree {
            get {
                return ResourceManager.GetString("SignalCree", resourceCulture);
            }
        }
        
        public static string SignalModifie {
            get {
                return ResourceManager.GetString("SignalModifie", resourceCulture);
            }
        }
        
        public static string SocketChangeModeTransmission {
            get {
                return ResourceManager.GetString("SocketChangeModeTransmission", resourceCulture);
            }
        }
        
        public static string SocketConnecte {
            get {
                return ResourceManager.GetString("SocketConnecte", resourceCulture);
            }
        }
        
        public static string SocketCreeUDP {
            get {
                return ResourceManager.GetString("SocketCreeUDP", resourceCulture);
            }
        }
        
        public static string SocketEcrit {
            get {
                return ResourceManager.GetString("SocketEcrit", resourceCulture);
            }
        }
        
        public static string SocketLit {
            get {
                return ResourceManager.GetString("SocketLit", resourceCulture);
            }
        }
        
        public static string Somme {
            get {
                return ResourceManager.GetString("Somme", resourceCulture);
            }
        }
        
        public static string Son {
            get {
                return ResourceManager.GetString("Son", resourceCulture);
            }
        }
        
        public static string SourisPosX {
            get {
                return ResourceManager.GetString("SourisPosX", resourceCulture);
            }
        }
        
        public static string SourisPosY {
            get {
                return ResourceManager.GetString("SourisPosY", resourceCulture);
            }
        }
        
        public static string Supprime {
            get {
                return ResourceManager.GetString("Supprime", resourceCulture);
            }
        }
        
        public static string SupprimeTout {
            get {
                return ResourceManager.GetString("SupprimeTout", resourceCulture);
            }
        }
        
        public static string SysCouleur {
            get {
                return ResourceManager.GetString("SysCouleur", resourceCulture);
            }
        }
        
        public static string SysOrientationEcran {
            get {
                return ResourceManager.GetString("SysOrientationEcran", resourceCulture);
            }
        }
        
        public static string SysTheme {
            get {
                return ResourceManager.GetString("SysTheme", resourceCulture);
            }
        }
        
        public static string TableauAjoute {
            get {
                return ResourceManager.GetString("TableauAjoute", resourceCulture);
            }
        }
        
        public static string TableauCherche {
            get {
                return ResourceManager.GetString("TableauCherche", resourceCulture);
            }
        }
        
        public static string TableauCopie {
            get {
                return ResourceManager.GetString("TableauCopie", resourceCulture);
            }
        }
        
        public static string TableauInfo {
            get {
                return ResourceManager.GetString("TableauInfo", resourceCulture);
            }
        }
        
        public static string TableauInsere {
            get {
                return ResourceManager.GetString("TableauInsere", resourceCulture);
            }
        }
        
        public static string TableauOccurrence {
            get {
                return ResourceManager.GetString("TableauOccurrence", resourceCulture);
            }
        }
        
        public static string TableauSupprime {
            get {
                return ResourceManager.GetString("TableauSupprime", resourceCulture);
            }
        }
        
        public static string TableauSupprimeTout {
            get {
                return ResourceManager.GetString("TableauSupprimeTout", resourceCulture);
            }
        }
        
        public static string TableauTrie {
            get {
                return ResourceManager.GetString("TableauTrie", resourceCulture);
            }
        }
        
        public static string TableauVersChaine {
            get {
                return ResourceManager.GetString("TableauVersChaine", resourceCulture);
            }
        }
        
        public static string TableauVersCSV {
            get {
                return ResourceManager.GetString("TableauVersCSV", resourceCulture);
            }
        }
        
        public static string Taille {
            get {
                return ResourceManager.GetString("Taille", resourceCulture);
            }
        }
        
        public static string ThreadArrete {
            get {
                return ResourceManager.GetString("ThreadArrete", resourceCulture);
            }
        }
        
        public static string ThreadAttend {
            get {
                return ResourceManager.GetString("ThreadAttend", resourceCulture);
            }
        }
        
        public static string ThreadAttendSignal {
            get {
                return ResourceManager.GetString("ThreadAttendSignal", resourceCulture);
            }
        }
        
        public static string ThreadEnvoieSignal {
            get {
                return ResourceManager.GetString("ThreadEnvoieSignal", resourceCulture);
            }
        }
        
        public static string ThreadExecute {
            get {
                return ResourceManager.GetString("ThreadExecute", resourceCulture);
            }
        }
        
        public static string TimerSys {
            get {
                return ResourceManager.GetString("TimerSys", resourceCulture);
            }
        }
        
        public static string Trie {
            get {
                return ResourceManager.GetString("Trie", resourceCulture);
            }
        }
        
        public static string TSL {
            get {
                return ResourceManager.GetString("TSL", resourceCulture);
            }
        }
        
        public static string URLDecode {
            get {
                return ResourceManager.GetString("URLDecode", resourceCulture);
            }
        }
        
        public static string URLEncode {
            get {
                return ResourceManager.GetString("URLEncode", resourceCulture);
            }
        }
        
        public static string UTF8VersChaine {
            get {
                return ResourceManager.GetString("UTF8VersChaine", resourceCulture);
            }
        }
        
        public static string Val {
            get {
                return ResourceManager.GetString("Val", resourceCulture);
            }
        }
        
        public static string Valeur {
            get {
                return ResourceManager.GetString("Valeur", resourceCulture);
            }
        }
        
        public static string VariableRAZ {
            get {
                return ResourceManager.GetString("VariableRAZ", resourceCulture);
            }
        }
        
        public static string VibrationDeclenche {
            get {
                return ResourceManager.GetString("VibrationDeclenche", resourceCulture);
            }
        }
        
        public static string VideoLanceAppli {
            get {
                return ResourceManager.GetString("VideoLanceAppli", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeAjoute {
            get {
                return ResourceManager.GetString("ZoneRepeteeAjoute", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeAjouteLigne {
            get {
                return ResourceManager.GetString("ZoneRepeteeAjouteLigne", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeDeplaceLigne {
            get {
                return ResourceManager.GetString("ZoneRepeteeDeplaceLigne", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeInsere {
            get {
                return ResourceManager.GetString("ZoneRepeteeInsere", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeInsereLigne {
            get {
                return ResourceManager.GetString("ZoneRepeteeInsereLigne", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeModifie {
            get {
                return ResourceManager.GetString("ZoneRepeteeModifie", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeModifieLigne {
            get {
                return ResourceManager.GetString("ZoneRepeteeModifieLigne", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeOccurrence {
            get {
                return ResourceManager.GetString("ZoneRepeteeOccurrence", resourceCulture);
            }
        }
        
        public static string ZoneRepeteePosition {
            get {
                return ResourceManager.GetString("ZoneRepeteePosition", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeSupprime {
            get {
                return ResourceManager.GetString("ZoneRepeteeSupprime", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeSupprimeTout {
            get {
                return ResourceManager.GetString("ZoneRepeteeSupprimeTout", resourceCulture);
            }
        }
        
        public static string ZoneRepeteeTrie {
            get {
                return ResourceManager.GetString("ZoneRepeteeTrie", resourceCulture);
            }
        }
    }
}
