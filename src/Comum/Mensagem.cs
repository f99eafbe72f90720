/*
 * Wraps a display text: subclasses fix it through the protected constructor, while the public one
 * copies an exception's Message into Texto.
 */
using System;

namespace Altavex.Lannorel.Comum
{
	public class Mensagem
	{
		public string Texto { get; }

		protected Mensagem(string texto)
		{
			Texto = texto;
		}

		public Mensagem(Exception e) : this(e.Message)
		{
		}
	}

	public class OperacaoRealizadaMensagem : Mensagem
	{
		public OperacaoRealizadaMensagem() : base("Operação realizada com sucesso.")
		{
		}
	}

	public class RegistroInexistenteMensagem : Mensagem
	{
		public RegistroInexistenteMensagem() : base("Registro inexistente.")
		{
		}
	}
}
