using System;

namespace WL
{
	/// <summary>
	/// Classe qui permet de transmettre un liste de parametre a l'execution
	/// </summary>
	class CWDParamList
	{
		private const int	nLEN_PARAM_LIST = 100;
		private int			m_nParamNbr;
	private object[] m_tabParam = new object[nLEN_PARAM_LIST];
	private int m_nParamListsize = nLEN_PARAM_LIST;
	
	public void Reset()
		{
			// supprime les references sur les marshalbyref pour eviter #867775
			for (int i=0;i<m_nParamNbr;i++)
			{
				m_tabParam[i] = null;
			}
			// Only the first m_nParamNbr slots can be non-null, so clearing them is enough and the
			// array is kept for reuse.
			m_nParamNbr = 0;
		}

		public void PrepareAddParams(int nNbrParam)
		{
			Reset();
			if (nNbrParam > m_nParamListsize)
			{
				// Growth at least doubles the size, so 150 parameters on a 100-slot list gives 200
				// slots; the new array drops old references.
				m_nParamListsize = Math.Max(nNbrParam, 2 * m_nParamListsize);
				m_tabParam = new object[m_nParamListsize];
			}
		}

		// Ajoute un parametre dans la liste
		public void AddParam(Object o)
		{
			// No bounds check, so callers must call PrepareAddParams with the full count first.
			m_tabParam[m_nParamNbr] = o;
			m_nParamNbr++;
		}

		// Recupere un parametre dans la liste
		public Object GetParam(int nIndice)
		{
			return m_tabParam[nIndice];
		}

		// Retourne le nombre de parametres de la liste
		public int nGetParamNbr()
		{
			return m_nParamNbr;
		}

	}
}
