/*
 * Converts a zero-based item index into a grid position centred on zero. GetPosX finds the item's
 * column and GetPosY finds its row, then each offsets by whole cell sizes, with half-cell shifts
 * when the count is even. Each call overwrites the shared middle field and posX or posY, which
 * PosX and PosY return afterwards.
 */
using UnityEngine;

public class Gallery {

	// gallery position
	private float posX;
	private float posY;
	// rows and columns
	private int columns;
	private int rows;
	private int middle;

	public Gallery(int _columns,int _rows)
	{
		columns = _columns;
		rows = _rows;
	}

	public float PosY
	{
		get{return posY;}
		set{posY = value;}
	}

	public float PosX
	{
		get{return posX;}
		set{posX = value;}
	}

	/// <summary>
	/// The column is (i+1) mod columns, or columns when that is zero. With columns=4 and width=10
	/// the columns land at -15, -5, 5 and 15; with columns=3 they land at -10, 0 and 10.
	/// </summary>
	public float GetPosX(int i, float width)
	{
		//pares
		if(columns%2==0)
		{
			++i;
			if(i%columns!=0)
				i = i%columns;
			else
				i=columns;
			middle = columns/2;
			if(i<middle)
			{
				posX = -(width*(middle-i)) - width/2;
			}
			if(i==middle)
			{
				posX = -width + width/2;
			}
			if(i>middle)
			{
				posX = (width*((i)-middle))- width/2;
			}
		}
		//impares
		else
		{
			++i;
			if(i%columns!=0)
				i = i%columns;
			else
				i=columns;
			middle = columns/2+1;
			if(i<middle)
			{
				posX = -(width*(middle-i));
			}
			if(i==middle)
			{
				posX = 0;
			}
			if(i>middle)
			{
				posX = (width*((i)-middle));
			}
		}
		return posX;
	}

	/// <summary>
	/// The row is (i+1)/columns rounded up, so it depends on columns as well as rows. With rows=3
	/// and heigth=10 the rows land at 10, 0 and -10, so the first row is highest.
	/// </summary>
	public float GetPosY(int i, float heigth)
	{
		//pares
		if(rows%2==0)
		{
			++i;
			if(i%columns==0)
				i = i/columns;
			else
				i=(i/columns)+1;
			middle = rows/2;
			if(i<middle)
			{
				posY = (heigth*(middle-i)) + heigth/2;
			}
			if(i==middle)
			{
				posY = heigth - heigth/2;
			}
			if(i>middle)
			{
				posY = -((heigth*((i)-middle))- heigth/2);
			}
		}
		//impares
		else
		{
			++i;
			if(i%columns==0)
				i = i/columns;
			else
				i=(i/columns)+1;
			middle = rows/2+1;
			if(i<middle)
			{
				posY = (heigth*(middle-i));
			}
			if(i==middle)
			{
				posY = 0;
			}
			if(i>middle)
			{
				posY = -(heigth*((i)-middle));
			}
		}
		return posY;
	}

}
