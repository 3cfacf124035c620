/*
 * Holds a production entry: a type string paired with a count.
 */
using Msg;


public class CellProduction
{
	public string m_type = string.Empty;
	public int m_num;
}
