using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shared by the three boards' Start: only half of all shuffled orders can be solved by sliding.
/// </summary>
public static class BlockOrder
{
	/// <summary>
	/// Each slide swaps "Block 0" with a neighbour, so only orders whose inversions plus the blank's
	/// distance from its solved slot are even can be solved; swapping two numbered tiles turns an
	/// odd order into an even one.
	/// </summary>
	public static void MakeSolvable( List< GameObject > blockList, List< GameObject > initialBlockList, int width )
	{
		int parity = 0;
		for( int i = 0; i < blockList.Count; i++ )
		{
			int solved = initialBlockList.FindIndex( b => b.name == blockList[ i ].name );
			if( blockList[ i ].name == "Block 0" )
			{
				parity += System.Math.Abs( i / width - solved / width ) + System.Math.Abs( i % width - solved % width );
			}
			for( int j = i + 1; j < blockList.Count; j++ )
			{
				if( initialBlockList.FindIndex( b => b.name == blockList[ j ].name ) < solved )
				{
					parity++;
				}
			}
		}
		if( parity % 2 == 1 )
		{
			int first = blockList[ 0 ].name == "Block 0" || blockList[ 1 ].name == "Block 0" ? 2 : 0;
			GameObject block = blockList[ first ];
			blockList[ first ] = blockList[ first + 1 ];
			blockList[ first + 1 ] = block;
		}
	}
}
