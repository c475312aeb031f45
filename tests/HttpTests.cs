using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using GARRIRO.Public.Core;
using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Public.WL.Chaine;
using GARRIRO.Public.WL.HTTP;
using ImmoServeur;
using Phone;
using Xunit;

namespace GARRIRO.Tests
{
	public class ProjetTestHttp : WDProjet
	{
		protected override void GEN_vOnInit()
		{
		}
	}

	/// <summary>
	/// Les fonctions HTTP (022 sur la session de 035) face au service de l'application 036 (stubs/ImmoServeur), démarré par
	/// chaque test sur un port libre ; chaque réponse est lue comme l'application la lit : HTTPDonneResultat(2) dans un buffer.
	/// </summary>
	[Collection("Telephone")]
	public class HttpTests : IDisposable
	{
		readonly ServeurImmo m_Serveur = new ServeurImmo();
		readonly string m_sURL;

		public HttpTests()
		{
			Host.Start(typeof(ProjetTestHttp));
			int nPort = __PortLibre();
			m_Serveur.Demarre(nPort);
			m_sURL = "http://localhost:" + nPort + ServeurImmo.CHEMIN;
		}

		public void Dispose()
		{
			m_Serveur.Arrete();
			Host.Quit();
		}

		static int __PortLibre()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int nPort = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return nPort;
		}

		/// <summary>Envoie la requête et rend la réponse comme l'application : HTTPDonneResultat(2) copié dans un buffer.</summary>
		static WDObjet __Requete(string sURL, WDObjet donneePost = null)
		{
			Assert.True(APIHTTP.GEN_HTTPRequete(sURL, null, null, donneePost).GetBool());
			WDObjet buffer = new WDBuffer();
			buffer.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
			return buffer;
		}

		[Fact]
		public void GET_rend_les_octets_en_buffer_et_le_texte_en_UTF8()
		{
			Assert.Equal("1\t34\tHérault\r\n2\t69\tRhône\r\n3\t33\tGironde", __Requete(m_sURL + "departements.awp").GetString());
			Assert.True(APIHTTP.GEN_HTTPRequete(m_sURL + "localisation.awp?lat=43.6109&lon=3.8772").GetBool());
			Assert.Equal("Hérault\t34\t34000\tMontpellier", APIHTTP.GEN_HTTPDonneResultat(1).GetString());
		}

		[Fact]
		public void Villes_du_departement_nomme_en_GET_ou_en_POST()
		{
			Assert.Equal("1\t34000\tMontpellier\r\n2\t34200\tSète", __Requete(m_sURL + "villes.awp?dpt=Hérault").GetString());
			Assert.Equal("3\t69001\tLyon\r\n4\t69100\tVilleurbanne", __Requete(m_sURL + "villes.awp", new WDChaine("dpt=Rhône")).GetString());
		}

		[Fact]
		public void Resultats_filtres_par_les_criteres_de_la_recherche()
		{
			// Achat dans l'Hérault entre 150 000 et 250 000 €, toute ville : 11 colonnes (GWDCSTResultat), annonces séparées par $SEP$.
			string s = __Requete(m_sURL + "resultats.awp?cp=&ville=<Indifférent>&dpt=34&pmin=150000&pmax=250000&smin=0&smax=0&nbp=0&typebien=0&typetransac=1").GetString();
			string[] annonces = s.Split(new string[] { "$SEP$" }, StringSplitOptions.None);
			Assert.Equal(new[] { "1", "4" }, annonces.Select(a => a.Split('\t')[0]));
			Assert.Equal("4\tMaison de pêcheur\tÀ deux pas du port.\t245000\tSète\t34200\t4\t95\t2\t1\t40A060", annonces[1]);
			// Maison de 5 pièces entre 100 et 200 m².
			s = __Requete(m_sURL + "resultats.awp?cp=&ville=&dpt=&pmin=0&pmax=0&smin=100&smax=200&nbp=5&typebien=2&typetransac=0").GetString();
			Assert.Equal(new[] { "2", "9" }, s.Split(new string[] { "$SEP$" }, StringSplitOptions.None).Select(a => a.Split('\t')[0]));
		}

		[Fact]
		public void Favoris_dans_l_ordre_des_identifiants()
		{
			string s = __Requete(m_sURL + "favoris.awp?fav=9$SEP$2").GetString();
			Assert.Equal(new[] { "9", "2" }, s.Split(new string[] { "$SEP$" }, StringSplitOptions.None).Select(a => a.Split('\t')[0]));
		}

		[Fact]
		public void Photo_en_octets_d_image()
		{
			Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, __Requete(m_sURL + "photo.awp?id=1").GetDonneeBinaire().Take(4));
			Assert.Empty(__Requete(m_sURL + "photo.awp?id=3").GetDonneeBinaire());
		}

		[Fact]
		public void Localisation_en_UTF8_villes_proches_d_abord()
		{
			WDObjet sURL = new WDChaine(m_sURL + "localisation.awp").OpPlus("?lat=").OpPlus(new WDReel(45.77)).OpPlus("&lon=").OpPlus(new WDReel(4.89));
			Assert.Equal("Rhône\t69\t69100\tVilleurbanne\r\nRhône\t69\t69001\tLyon",
				APIChaine.GEN_UTF8VersChaine(__Requete(sURL.GetString())).GetString());
		}

		[Fact]
		public void Delai_depasse_est_une_erreur_non_fatale()
		{
			TcpListener muet = new TcpListener(IPAddress.Loopback, 0);
			muet.Start();
			string sURL = "http://localhost:" + ((IPEndPoint)muet.LocalEndpoint).Port + "/";
			APIHTTP.GEN_HTTPTimeOut(300);
			try
			{
				Assert.Equal(300, APIHTTP.GEN_HTTPTimeOut().GetInt());
				Assert.False(APIHTTP.GEN_HTTPRequete(sURL).GetBool());
				Assert.Contains(sURL, ContexteExecution.s_GetContexteExecutionCourant().ErreurNonFataleEnCours.Message);
			}
			finally
			{
				APIHTTP.GEN_HTTPTimeOut(200000);
				muet.Stop();
			}
		}

		[Fact]
		public void Connexion_refusee_rend_faux()
		{
			Assert.False(APIHTTP.GEN_HTTPRequete("http://localhost:" + __PortLibre() + "/").GetBool());
			Assert.True(ContexteExecution.GEN_ErreurDetectee.GetBool());
		}

		[Fact]
		public void Type_de_resultat_inconnu_est_une_erreur()
		{
			Assert.ThrowsAny<WDException>(() => APIHTTP.GEN_HTTPDonneResultat(3));
		}
	}
}
