/*
 * Abstract proxy that forwards nearly every WDObjet operation to the object given by Reference:
 * value access, setters, property reads and writes, increments, copy, type checks, typed getters,
 * sub-element and member lookup, and method invocation. Reference is read again on each call, so
 * the proxy always acts on whatever target it currently designates. No state is kept here, and
 * return values and exceptions come straight from the target.
 */
using System;

#pragma warning disable 1591

namespace GARRIRO.Public.Core.Types
{
	public abstract class WDObjet_Proxy : WDObjet
	{
		/// <summary>
		/// Dereferenced by every forwarding member, so it must not be null whenever one of them is
		/// called.
		/// </summary>
		public abstract WDObjet Reference { get; }

		public override WDObjet Valeur
		{
			get
			{
				// Both reading and assigning Valeur act on the target's value, so assigning
				// through the proxy changes the target.
				return Reference.Valeur;
			}
			set
			{
				Reference.Valeur = value;
			}
		}

		public override void SetValeur(int nEntier)
		{
			// Only the int overload wraps its argument, in a WDEntier, before forwarding; the
			// other overloads pass the raw value to the matching target overload.
			Reference.SetValeur(new WDEntier(nEntier));
		}
		public override void SetValeur(long lLong)
		{
			Reference.SetValeur(lLong);
		}
		
		public override void SetValeur(string sChaine)
		{
			Reference.SetValeur(sChaine);
		}
		
		public override void SetValeur(bool bBooleen)
		{
			Reference.SetValeur(bBooleen);
		}
		
		public override void SetValeur(double dDouble)
		{
			Reference.SetValeur(dDouble);
		}

		public override WDObjet GetPropriete(EPROPRIETE eProp)
		{
			return Reference.GetPropriete(eProp);
		}
		public override void SetPropriete(EPROPRIETE eProp, WDObjet newValue)
		{
			Reference.SetPropriete(eProp, newValue);
		}
		public override void  vOpIncPropriete(EPROPRIETE eProp, WDObjet increment = null)
		{
			// A null increment is passed through unchanged, leaving the target to apply its own
			// default step.
			Reference.vOpIncPropriete(eProp, increment);
		}
		public override void  vOpDecPropriete(EPROPRIETE eProp, WDObjet decrement = null)
		{
			Reference.vOpDecPropriete(eProp, decrement);
		}
		
		public override void vOpCopie(WDObjet obj)
		{
			// Copy and reference-taking both act on the target, so the proxy itself never changes
			// what it points to.
			Reference.vOpCopie(obj);
		}
		public override void vOpPriseReference(WDObjet obj)
		{
			Reference.vOpPriseReference(obj);
		}

		public override void vOpInc()
		{
			Reference.vOpInc();
		}
		public override void vOpDec()
		{
			Reference.vOpDec();
		}
		public override bool vOpInstanceOf(Type type)
		{
			return Reference.vOpInstanceOf(type);
		}

		public override string GetString()
		{
			return Reference.GetString();
		}

		public override int GetInt()
		{
			return Reference.GetInt();
		}
		public override long GetLong()
		{
			return Reference.GetLong();
		}
		public override double GetDouble()
		{
			return Reference.GetDouble();
		}
		
		public override bool GetBool()
		{
			return Reference.GetBool();
		}
		
		public override string GetDate()
		{
			return Reference.GetDate();
		}
		
		public override string GetHeure()
		{
			return Reference.GetHeure();
		}
		
		public override string GetDateHeure()
		{
			return Reference.GetDateHeure();
		}
		
		public override decimal GetMonetaire()
		{
			return Reference.GetMonetaire();
		}
		
		public override long GetDuree()
		{
			return Reference.GetDuree();
		}
		
		public override byte[] GetDonneeBinaire()
		{
			return Reference.GetDonneeBinaire();
		}
		
		public override string ToString()
		{
			// ToString is forwarded too, so the proxy's text matches its target's.
			return Reference.ToString();
		}

		public override WLTYPE GetTypeVar()
		{
			return Reference.GetTypeVar();
		}

		public override string GetNomType()
		{
			// Type name and type checks report the target's type, which makes the proxy
			// indistinguishable from its target for these checks.
			return Reference.GetNomType();
		}

		public override object vCheckType(Type type)
		{
			return Reference.vCheckType(type);
		}

		public override bool vEstTypeNull()
		{
			return Reference.vEstTypeNull();
		}

		public override bool vIsAlloue()
		{
			return Reference.vIsAlloue();
		}

		public override void RazVariable()
		{
			Reference.RazVariable();
		}

		public override WDObjet Clone()
		{
			// Cloning returns a clone of the target, not a new proxy, so the copy no longer
			// follows later changes of Reference.
			return Reference.Clone();
		}

		public override void vLiberer()
		{
			// Releasing through the proxy releases the target object itself.
			Reference.vLiberer();
		}

		public override WDObjet GetSousElement(int Indice)
		{
			// Each sub-element overload forwards to the same overload on the target, so indexing a
			// proxy behaves like indexing its target.
			return Reference.GetSousElement(Indice);
		}
		public override WDObjet GetSousElement(long lIndice)
		{
			return Reference.GetSousElement(lIndice);
		}
		
		public override WDObjet GetSousElement(string Nom)
		{
			return Reference.GetSousElement(Nom);
		}
		
		public override WDObjet GetSousElement(WDObjet SousElement)
		{
			return Reference.GetSousElement(SousElement);
		}
		
		public override WDObjet GetSousElement(int nValeur, int nIndice)
		{
			return Reference.GetSousElement(nValeur, nIndice);
		}

		public override WDObjet GetMembre(string sNomMembre)
		{
			return Reference.GetMembre(sNomMembre);
		}

		public override WDObjet vInvoquerMethode(string sNomMethode, WDObjet[] lstParam)
		{
			// Method calls by name go to the target with the same argument array.
			return Reference.vInvoquerMethode(sNomMethode, lstParam);
		}
	}
}
