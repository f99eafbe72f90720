/*
 * Holds one record; PopularRetorno unboxes the long and double values SQLite returns before
 * narrowing them, and parses DATA only when it is stored as text.
 */
using System;

using Altavex.Lannorel.Infraestrutura.BD;

namespace Altavex.Lannorel.Torvelio
{
	public class TOTabela1
	{
		public int? Codigo;
		public DateTime? Data;
		public string Texto;
		public decimal? Valor;

		public void PopularRetorno(Linha linha)
		{
			Codigo = (int?)(long?)linha["CODIGO"];
			Data = linha["DATA"] is string data ? DateTime.Parse(data) : null;
			Texto = (string)linha["TEXTO"];
			Valor = (decimal?)(double?)linha["VALOR"];
		}
	}
}
