/*
 * Linear congruential generator: seeds with the constant, sets each term to (factor × previous +
 * constant) mod 2^31, then scales all terms by 2^31 into [0, 1).
 */
using System;

public class GCL : Generador
{
	public GCL(){}
	
	public double[] Generar(int quantitat)
	{
		double[] nums = new double[quantitat];
		
		long potencia = (long)Math.Pow(2, 31);
		long factor = 314159269L;
		long constant = 453806245L;
		
		nums[0] = constant; //Valor per defecte
		
		for(int i = 1; i < quantitat; i++){
			// The previous term is below 2^31 and factor below 2^29, so the product stays under
			// 2^60 and fits in a long.
			long multiplica = (factor * (long)nums[i-1] + constant);
			nums[i] = (multiplica % potencia);
		}
		
		for(int i = 0; i < quantitat; i++){
			nums[i] = nums[i] / potencia;
		}
		
		return nums;
	}
	
}
