namespace Gestao.Utils
{
	/// <summary>
	/// Categorias (I a V)
	/// </summary>
	public enum Category
	{
		I, II, III, IV, V
	}

	/// <summary>
	/// Classes de fluido (A a D)
	/// </summary>
	public enum FluidClass
	{
		A, B, C, D
	}

	/// <summary>
	/// Categorias de risco NR04
	/// </summary>
	public enum RiskGroup
	{
		G1, G2, G3, G4, G5
	}
}
