namespace GARRIRO.Public.Core.Types
{
	/// <summary>
	/// Marque les types dont une instance peut être référencée (classes, structures, dinos)
	/// </summary>
	public interface IWDInstanciable
	{
	}

	/// <summary>
	/// Marque les structures
	/// </summary>
	public interface IWDStructure : IWDInstanciable
	{
	}

	/// <summary>
	/// Marque les dinos
	/// </summary>
	public interface IWDDino : IWDInstanciable
	{
	}
}
