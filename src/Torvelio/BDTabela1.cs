/*
 * Builds and runs SQL against TABELA1 to list, insert, update and delete rows described by a
 * TOTabela1. Each public method clears the shared Sql builder and appends its statement.
 * MontarCamposChave and MontarCampos then pass column names and values to one of the Sql
 * callbacks, and Consultar or Executar runs the result. Outcomes and caught exceptions are
 * returned inside a Retorno.
 */
using System;
using System.Collections.Generic;

using Altavex.Lannorel.Comum;
using Altavex.Lannorel.Infraestrutura;
using Altavex.Lannorel.Infraestrutura.BD;

namespace Altavex.Lannorel.Torvelio
{
	public class BDTabela1 : AplicacaoDados
	{
		public Retorno<List<TOTabela1>> Listar(TOTabela1 toTabela1)
		{
			try
			{
				// The Sql command, scratch text and parameters persist between calls, so all three
				// are cleared first; otherwise leftovers would join the new statement.
				Sql.Comando.Length = 0;
				Sql.Temporario.Length = 0;
				Sql.Parametros.Clear();
				Sql.Comando.Append("SELECT ");
				Sql.Comando.Append("CODIGO, ");
				Sql.Comando.Append("DATA, ");
				Sql.Comando.Append("TEXTO, ");
				Sql.Comando.Append("VALOR ");
				Sql.Comando.Append("FROM TABELA1");
				// The key and the other three columns all go to the WHERE callback, so the
				// argument acts as the query filter.
				MontarCamposChave(Sql.MontarCampoWhere, toTabela1);
				MontarCampos(Sql.MontarCampoWhere, toTabela1);
				Retorno<List<Linha>> RetornoConsultar = Consultar();
				if (!RetornoConsultar.Ok)
				{
					return Infra.RetornarFalha<List<TOTabela1>>(RetornoConsultar.Mensagem);
				}
				List<TOTabela1> lstDados = new List<TOTabela1>();
				// Each row becomes a new TOTabela1; a query with no rows still succeeds with an
				// empty list.
				foreach (Linha linha in RetornoConsultar.Dados)
				{
					TOTabela1 toTabela1Retorno = new TOTabela1();
					toTabela1Retorno.PopularRetorno(linha);
					lstDados.Add(toTabela1Retorno);
				}
				return Infra.RetornarSucesso(lstDados, new OperacaoRealizadaMensagem());
			}
			catch (Exception e)
			{
				return Infra.RetornarFalha<List<TOTabela1>>(new Mensagem(e));
			}
		}

		public Retorno<int> Incluir(TOTabela1 toTabela1)
		{
			try
			{
				Sql.Comando.Length = 0;
				Sql.Temporario.Length = 0;
				Sql.Parametros.Clear();
				Sql.Comando.Append("INSERT INTO TABELA1 (");
				MontarCamposChave(Sql.MontarCampoInsert, toTabela1);
				MontarCampos(Sql.MontarCampoInsert, toTabela1);
				Sql.Comando.Append(") VALUES (");
				// The text gathered in Sql.Temporario while the columns were built is placed
				// inside the VALUES parentheses.
				Sql.Comando.Append(Sql.Temporario.ToString());
				Sql.Comando.Append(")");
				Retorno<int> RetornoExecutar = Executar();
				if (!RetornoExecutar.Ok)
				{
					return RetornoExecutar;
				}

				return Infra.RetornarSucesso(RetornoExecutar.Dados, new OperacaoRealizadaMensagem());
			}
			catch (Exception e)
			{
				return Infra.RetornarFalha<int>(new Mensagem(e));
			}
		}

		public Retorno<int> Alterar(TOTabela1 toTabela1)
		{
			try
			{
				Sql.Comando.Length = 0;
				Sql.Temporario.Length = 0;
				Sql.Parametros.Clear();
				Sql.Comando.Append("UPDATE TABELA1 SET ");
				// SET columns are built before the key so the WHERE on CODIGO follows them; CODIGO
				// itself is never in the SET list.
				MontarCampos(Sql.MontarCampoSet, toTabela1);
				MontarCamposChave(Sql.MontarCampoWhere, toTabela1);
				Retorno<int> RetornoExecutar = Executar();
				if (!RetornoExecutar.Ok)
				{
					return RetornoExecutar;
				}
				// Zero affected rows, for example for a CODIGO no row has, becomes a failure with
				// RegistroInexistenteMensagem.
				if (RetornoExecutar.Dados == 0)
				{
					return Infra.RetornarFalha<int>(new RegistroInexistenteMensagem());
				}

				return Infra.RetornarSucesso(RetornoExecutar.Dados, new OperacaoRealizadaMensagem());
			}
			catch (Exception e)
			{
				return Infra.RetornarFalha<int>(new Mensagem(e));
			}
		}

		public Retorno<int> Excluir(TOTabela1 toTabela1)
		{
			try
			{
				Sql.Comando.Length = 0;
				Sql.Temporario.Length = 0;
				Sql.Parametros.Clear();
				Sql.Comando.Append("DELETE FROM TABELA1");
				// Only CODIGO filters the delete; the argument's other fields are ignored.
				MontarCamposChave(Sql.MontarCampoWhere, toTabela1);
				Retorno<int> RetornoExecutar = Executar();
				if (!RetornoExecutar.Ok)
				{
					return RetornoExecutar;
				}
				if (RetornoExecutar.Dados == 0)
				{
					return Infra.RetornarFalha<int>(new RegistroInexistenteMensagem());
				}

				return Infra.RetornarSucesso(RetornoExecutar.Dados, new OperacaoRealizadaMensagem());
			}
			catch (Exception e)
			{
				return Infra.RetornarFalha<int>(new Mensagem(e));
			}
		}

		private void MontarCamposChave(MontarCampo montagem, TOTabela1 toTabela1)
		{
			montagem("CODIGO", toTabela1.Codigo);
		}

		private void MontarCampos(MontarCampo montagem, TOTabela1 toTabela1)
		{
			montagem("DATA", toTabela1.Data);
			montagem("TEXTO", toTabela1.Texto);
			montagem("VALOR", toTabela1.Valor);
		}
	}
}
