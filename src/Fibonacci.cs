/*
 * Builds a Fibonacci sequence that starts 0, 1 and reduces each term modulo 2^31, then divides
 * every term by 2^31 to give values in [0, 1); quantitat must be at least 2.
 */
using System;

class Fibonacci : Generador
{
	public Fibonacci(){}
	
	public double[] Generar(int quantitat)
	{
		double[] nums = new double[quantitat];
		nums[0] = 0; //Valor per defecte
		nums[1] = 1; //Valor per defecte
		double potencia = Math.Pow(2, 31);
		
		for(int i = 2; i < quantitat; i++){
			double sum = nums[i-1] + nums[i-2];
			// Terms stay below 2^31, so each sum stays below 2^32 and is exact in a double.
			nums[i] = sum % potencia;
		}
		
		for(int i = 0; i < quantitat; i++){
			nums[i] = nums[i] / potencia;
		}
		
		return nums;
	}
}
