/// <summary>
/// Common interface through which Main runs each generator and passes the array to guardar.
/// </summary>
public interface Generador
{
	double[] Generar(int quantitat);
}
