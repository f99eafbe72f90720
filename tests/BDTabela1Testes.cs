/*
 * Exercises BDTabela1 against a real SQLite file. xUnit builds a new instance per test, so the
 * constructor gives each test a fresh temporary database, created from the table script and seeded
 * with codes 1 and 2.
 */
using System;
using System.IO;

using Altavex.Lannorel.Comum;
using Altavex.Lannorel.Infraestrutura;
using Altavex.Lannorel.Torvelio;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Altavex.Lannorel.Testes
{
	public class BDTabela1Testes
	{
		private readonly BDTabela1 bdTabela1 = new BDTabela1();

		public BDTabela1Testes()
		{
			// StringConexao is static, so this points every data class at the new file.
			AplicacaoDados.StringConexao = "Data Source=" + Path.GetTempFileName();
			using SqliteConnection conexao = new SqliteConnection(AplicacaoDados.StringConexao);
			conexao.Open();
			new SqliteCommand(File.ReadAllText(AppContext.BaseDirectory + "../../../../src/Torvelio/TABELA1.sql"), conexao).ExecuteNonQuery();
			bdTabela1.Incluir(new TOTabela1 { Codigo = 1, Data = new DateTime(2026, 12, 11), Valor = 10.5m });
			bdTabela1.Incluir(new TOTabela1 { Codigo = 2 });
		}

		[Fact]
		public void ListarFiltraPelosCamposPreenchidos()
		{
			// With no filter both rows return, in insertion order; code 2 was inserted without
			// Valor.
			Assert.Null(bdTabela1.Listar(new TOTabela1()).Dados[1].Valor);
			Assert.Equal(new DateTime(2026, 12, 11), Assert.Single(bdTabela1.Listar(new TOTabela1 { Valor = 10.5m }).Dados).Data);
			// Filled fields combine with AND, so no row matches both.
			Assert.Empty(bdTabela1.Listar(new TOTabela1 { Codigo = 2, Valor = 10.5m }).Dados);
		}

		[Fact]
		public void IncluirRecusaCodigoExistente()
		{
			Assert.Equal(1, bdTabela1.Incluir(new TOTabela1 { Codigo = 3 }).Dados);
			// A repeated code fails with SQLite's UNIQUE constraint text.
			Assert.Contains("UNIQUE", bdTabela1.Incluir(new TOTabela1 { Codigo = 1 }).Mensagem.Texto);
		}

		[Fact]
		public void AlterarMudaOsCamposPreenchidos()
		{
			Assert.Equal(1, bdTabela1.Alterar(new TOTabela1 { Codigo = 1, Texto = "novo", Valor = 2m }).Dados);
			// Data is still set, since fields left null are not changed.
			Assert.NotNull(Assert.Single(bdTabela1.Listar(new TOTabela1 { Texto = "novo", Valor = 2m }).Dados).Data);
			Assert.IsType<RegistroInexistenteMensagem>(bdTabela1.Alterar(new TOTabela1 { Codigo = 9, Texto = "x" }).Mensagem);
		}

		[Fact]
		public void ExcluirRemoveOCodigo()
		{
			Assert.True(bdTabela1.Excluir(new TOTabela1 { Codigo = 1 }).Ok);
			Assert.IsType<RegistroInexistenteMensagem>(bdTabela1.Excluir(new TOTabela1 { Codigo = 1 }).Mensagem);
		}
	}
}
