/*
 * Multiplicative generator: seed and multiplier are both 2^16+3, each term is multiplier ×
 * previous mod 2^31, and all terms are then scaled by 2^31 into [0, 1).
 */
using System;

public class Randu : Generador
{
	public Randu(){}
	
	public double[] Generar(int quantitat)
	{
		double[] nums = new double[quantitat];
		
		double factor = Math.Pow(2, 16)+3;
		double potencia = Math.Pow(2, 31);
		
		nums[0] = factor;
		
		for(int i = 1; i < quantitat; i++){
			// Previous is below 2^31 and factor below 2^17, so the product stays under 2^48 and
			// the remainder is exact in a double.
			double multiplica = factor * nums[i-1];
			nums[i] = multiplica % potencia;
		}
		
		for(int i = 0; i < quantitat; i++){
			nums[i] = nums[i] / potencia;
		}
		
		return nums;
	}
}
