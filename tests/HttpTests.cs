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
		/// <summary>
		/// Empty: the project only provides a context for the HTTP functions.
		/// </summary>
		protected override void GEN_vOnInit()
		{
		}
	}

	/// <summary>
	/// Les fonctions HTTP (sur leur session Web) face au service de la recherche immobilière (stubs/ImmoServeur), démarré par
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
			// Binding to port 0 lets the system pick a free port. It is released at once so the
			// server can take it.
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
			// Result type 2 is raw bytes. Copied into a buffer, they read back as UTF-8 text, with
			// é and ô intact.
			buffer.SetValeur(APIHTTP.GEN_HTTPDonneResultat(2));
			return buffer;
		}

		[Fact]
		public void GET_rend_les_octets_en_buffer_et_le_texte_en_UTF8()
		{
			Assert.Equal("1\t34\tHérault\r\n2\t69\tRhône\r\n3\t33\tGironde", __Requete(m_sURL + "departements.awp").GetString());
			Assert.True(APIHTTP.GEN_HTTPRequete(m_sURL + "localisation.awp?lat=43.6109&lon=3.8772").GetBool());
			// Result type 1 gives the text directly.
			Assert.Equal("Hérault\t34\t34000\tMontpellier", APIHTTP.GEN_HTTPDonneResultat(1).GetString());
		}

		[Fact]
		public void Villes_du_departement_nomme_en_POST()
		{
			// The POST body names the département, and only its towns come back.
			Assert.Equal("3\t69001\tLyon\r\n4\t69100\tVilleurbanne", __Requete(m_sURL + "villes.awp", new WDChaine("dpt=Rhône")).GetString());
		}

		[Fact]
		public void Delai_depasse_est_une_erreur_non_fatale()
		{
			// This listener accepts connections but never answers, so the request can only end by
			// timing out.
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
				// Restored whatever the outcome, so a short delay does not carry over to later
				// requests.
				APIHTTP.GEN_HTTPTimeOut(200000);
				muet.Stop();
			}
		}

		[Fact]
		public void Type_de_resultat_inconnu_est_une_erreur()
		{
			// 3 is not a known result type.
			Assert.ThrowsAny<WDException>(() => APIHTTP.GEN_HTTPDonneResultat(3));
		}
	}
}
