// Stand-in for the web service of the property search app (WP7 Immo, gsServeurWEB = http://localhost/WEBIMMO_PHONE7_WEB/FR/): serves its six
// .awp pages from immo.txt. `mono ImmoServeur.exe [port] [data file]`; port 80 by default, the one that the app calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace ImmoServeur
{
	/// <summary>
	/// The answers are in the form that the app parses. It reads each one as the bytes of the response (HTTPDonneResultat(2)
	/// into a buffer): the lists are strings as a buffer holds them (UTF-16LE, no BOM), rows CR LF and columns TAB in the
	/// member order of the app's structure, ads separated by $SEP$; localisation is UTF-8 (the app decodes it with
	/// UTF8VersChaine); a photo is the image's bytes.
	/// </summary>
	public class ServeurImmo
	{
		public const string CHEMIN = "/WEBIMMO_PHONE7_WEB/FR/";
		const string SEPARATEUR_ANNONCES = "$SEP$";
		// localisation.awp lists the towns at most this far from the position, nearest first.
		const double RAYON_KM = 20;

		class Departement { public string sID, sNum, sNom; }
		class Ville { public string sID, sNumDep, sCodePostal, sNom; public double dLat, dLon; }
		class Annonce { public string sID, sIDVille, sTypeBien, sTypeTransaction, sPhoto, sTitre, sDescription; public int nPrix, nPieces, nSurface; }

		readonly List<Departement> m_tabDepartements = new List<Departement>();
		readonly List<Ville> m_tabVilles = new List<Ville>();
		readonly List<Annonce> m_tabAnnonces = new List<Annonce>();
		HttpListener m_Ecoute;
		Thread m_Thread;

		/// <summary>Reads the data file (immo.txt beside the program when none is given).</summary>
		public ServeurImmo(string sFichier = null)
		{
			sFichier = sFichier ?? Path.Combine(Path.GetDirectoryName(new Uri(typeof(ServeurImmo).Assembly.CodeBase).LocalPath), "immo.txt");
			foreach (string sLigne in File.ReadAllLines(sFichier, Encoding.UTF8))
			{
				if (sLigne == "" || sLigne.StartsWith("#"))
					continue;
				string[] c = sLigne.Split('\t');
				if (c[0] == "D")
					m_tabDepartements.Add(new Departement { sID = c[1], sNum = c[2], sNom = c[3] });
				else if (c[0] == "V")
					m_tabVilles.Add(new Ville { sID = c[1], sNumDep = c[2], sCodePostal = c[3], sNom = c[4],
						dLat = double.Parse(c[5], CultureInfo.InvariantCulture), dLon = double.Parse(c[6], CultureInfo.InvariantCulture) });
				else if (c[0] == "A")
					m_tabAnnonces.Add(new Annonce { sID = c[1], sIDVille = c[2], sTypeBien = c[3], sTypeTransaction = c[4],
						nPrix = int.Parse(c[5]), nPieces = int.Parse(c[6]), nSurface = int.Parse(c[7]), sPhoto = c[8], sTitre = c[9], sDescription = c[10] });
			}
		}

		public static int Main(string[] args)
		{
			ServeurImmo s = new ServeurImmo(args.Length > 1 ? args[1] : null);
			int nPort = args.Length > 0 ? int.Parse(args[0]) : 80;
			s.Demarre(nPort);
			Console.WriteLine("http://localhost:" + nPort + CHEMIN + " (Enter stops)");
			// without a console (started in the background), it runs until killed
			if (Console.ReadLine() == null)
				Thread.Sleep(Timeout.Infinite);
			s.Arrete();
			return 0;
		}

		/// <summary>Listens on the loopback at http://localhost:port/WEBIMMO_PHONE7_WEB/FR/, one request after the other.</summary>
		public void Demarre(int nPort)
		{
			m_Ecoute = new HttpListener();
			m_Ecoute.Prefixes.Add("http://localhost:" + nPort + CHEMIN);
			m_Ecoute.Start();
			m_Thread = new Thread(__Ecoute) { IsBackground = true };
			m_Thread.Start();
		}

		public void Arrete()
		{
			m_Ecoute.Close();
			m_Thread.Join();
		}

		void __Ecoute()
		{
			while (true)
			{
				HttpListenerContext c;
				try
				{
					c = m_Ecoute.GetContext();
				}
				catch (Exception)
				{
					// closed by Arrete
					return;
				}
				byte[] reponse = __Reponse(c.Request.Url.AbsolutePath.Substring(CHEMIN.Length), __Parametres(c.Request));
				if (reponse == null)
					c.Response.StatusCode = 404;
				else
					c.Response.OutputStream.Write(reponse, 0, reponse.Length);
				c.Response.Close();
			}
		}

		/// <summary>The parameters of the query string and, for a POST, of the form in the body.</summary>
		static Dictionary<string, string> __Parametres(HttpListenerRequest r)
		{
			string s = r.RawUrl.Contains("?") ? r.RawUrl.Substring(r.RawUrl.IndexOf('?') + 1) : "";
			if (r.HasEntityBody)
				using (StreamReader l = new StreamReader(r.InputStream, Encoding.UTF8))
					s += "&" + l.ReadToEnd();
			Dictionary<string, string> d = new Dictionary<string, string>();
			foreach (string p in s.Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int n = p.IndexOf('=');
				d[WebUtility.UrlDecode(n < 0 ? p : p.Substring(0, n))] = n < 0 ? "" : WebUtility.UrlDecode(p.Substring(n + 1));
			}
			return d;
		}

		static string __Lit(Dictionary<string, string> d, string sNom)
		{
			string s;
			return d.TryGetValue(sNom, out s) ? s : "";
		}

		/// <summary>A number criterion: 0 (or empty) means any.</summary>
		static int __Nombre(Dictionary<string, string> d, string sNom)
		{
			int n;
			return int.TryParse(__Lit(d, sNom), out n) ? n : 0;
		}

		/// <summary>A name criterion: empty or the app's "&lt;Indifférent&gt;" means any.</summary>
		static bool __Indifferent(string s)
		{
			return s == "" || s == "<Indifférent>";
		}

		byte[] __Reponse(string sPage, Dictionary<string, string> d)
		{
			switch (sPage)
			{
				case "departements.awp":
					// GWDCSTDepartement: nID, sNum, sNom
					return __Texte(string.Join("\r\n", m_tabDepartements.Select(x => x.sID + "\t" + x.sNum + "\t" + x.sNom)));
				case "villes.awp":
				{
					// dpt = the department's name; GWDCSTVille: nID, sCodePostal, sNom
					string sDep = __Lit(d, "dpt");
					return __Texte(string.Join("\r\n", m_tabVilles
						.Where(v => __Indifferent(sDep) || m_tabDepartements.Any(x => x.sNom == sDep && x.sNum == v.sNumDep))
						.Select(v => v.sID + "\t" + v.sCodePostal + "\t" + v.sNom)));
				}
				case "resultats.awp":
				{
					string sCP = __Lit(d, "cp"), sVille = __Lit(d, "ville"), sDep = __Lit(d, "dpt");
					int nPrixMin = __Nombre(d, "pmin"), nPrixMax = __Nombre(d, "pmax"), nSurfMin = __Nombre(d, "smin"),
						nSurfMax = __Nombre(d, "smax"), nPieces = __Nombre(d, "nbp"), nTypeBien = __Nombre(d, "typebien"),
						nTypeTransaction = __Nombre(d, "typetransac");
					// a maximum of 0 means no price (surface) range, as in the app
					return __Annonces(m_tabAnnonces.Where(a =>
					{
						Ville v = __Ville(a);
						return (sCP == "" || v.sCodePostal == sCP) && (__Indifferent(sVille) || v.sNom == sVille)
							&& (sDep == "" || v.sNumDep == sDep)
							&& (nPrixMax == 0 || (a.nPrix >= nPrixMin && a.nPrix <= nPrixMax))
							&& (nSurfMax == 0 || (a.nSurface >= nSurfMin && a.nSurface <= nSurfMax))
							&& (nPieces == 0 || a.nPieces == nPieces)
							&& (nTypeBien == 0 || a.sTypeBien == nTypeBien.ToString())
							&& (nTypeTransaction == 0 || a.sTypeTransaction == nTypeTransaction.ToString());
					}));
				}
				case "favoris.awp":
					// fav = the ids of the favourite ads, separated by $SEP$; answered in that order
					return __Annonces(__Lit(d, "fav").Split(new string[] { SEPARATEUR_ANNONCES }, StringSplitOptions.RemoveEmptyEntries)
						.Select(s => m_tabAnnonces.FirstOrDefault(a => a.sID == s)).Where(a => a != null));
				case "photo.awp":
				{
					// a small image of the ad's colour (PNG); no bytes when the ad has no photo
					Annonce a = m_tabAnnonces.FirstOrDefault(x => x.sID == __Lit(d, "id"));
					if (a == null)
						return null;
					if (a.sPhoto == "")
						return new byte[0];
					using (Bitmap b = new Bitmap(16, 12))
					using (MemoryStream m = new MemoryStream())
					{
						using (Graphics g = Graphics.FromImage(b))
							g.Clear(Color.FromArgb(255, Color.FromArgb(int.Parse(a.sPhoto, NumberStyles.HexNumber))));
						b.Save(m, ImageFormat.Png);
						return m.ToArray();
					}
				}
				case "localisation.awp":
				{
					// GWDCSTLocalisation: sDepartement, sNumDepartement, sCodePostal, sVille
					double dLat, dLon;
					if (!double.TryParse(__Lit(d, "lat").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dLat)
						|| !double.TryParse(__Lit(d, "lon").Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out dLon))
						return null;
					return Encoding.UTF8.GetBytes(string.Join("\r\n", m_tabVilles
						.Select(v => new { v, dKm = __DistanceKm(dLat, dLon, v.dLat, v.dLon) }).Where(x => x.dKm <= RAYON_KM)
						.OrderBy(x => x.dKm).Select(x => m_tabDepartements.First(dp => dp.sNum == x.v.sNumDep).sNom + "\t" + x.v.sNumDep
							+ "\t" + x.v.sCodePostal + "\t" + x.v.sNom)));
				}
			}
			return null;
		}

		Ville __Ville(Annonce a)
		{
			return m_tabVilles.First(v => v.sID == a.sIDVille);
		}

		/// <summary>
		/// GWDCSTResultat: nID, sNom, sDescription, nPrix, sVille, sCodePostal, nNbPiece, nSurface, nTypeBien, nTypeTransaction,
		/// sPhoto (not empty when photo.awp has an image for the ad).
		/// </summary>
		byte[] __Annonces(IEnumerable<Annonce> annonces)
		{
			return __Texte(string.Join(SEPARATEUR_ANNONCES, annonces.Select(a => string.Join("\t", a.sID, a.sTitre, a.sDescription,
				a.nPrix, __Ville(a).sNom, __Ville(a).sCodePostal, a.nPieces, a.nSurface, a.sTypeBien, a.sTypeTransaction, a.sPhoto))));
		}

		static byte[] __Texte(string s)
		{
			return Encoding.Unicode.GetBytes(s);
		}

		static double __DistanceKm(double dLat1, double dLon1, double dLat2, double dLon2)
		{
			double dA = Math.Pow(Math.Sin((dLat2 - dLat1) * Math.PI / 360), 2)
				+ Math.Cos(dLat1 * Math.PI / 180) * Math.Cos(dLat2 * Math.PI / 180) * Math.Pow(Math.Sin((dLon2 - dLon1) * Math.PI / 360), 2);
			return 6371 * 2 * Math.Asin(Math.Sqrt(dA));
		}
	}
}
