/*
 * One result row, mapping each column name to its value.
 */
using System.Collections.Generic;

namespace Altavex.Lannorel.Infraestrutura.BD
{
	public class Linha : Dictionary<string, object>
	{
	}
}
