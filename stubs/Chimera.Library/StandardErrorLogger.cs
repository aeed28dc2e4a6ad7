// Stand-in for the game framework's logger: writes every error to standard error.
using System;
using Chimera.Library.Components.Interfaces;

namespace Chimera.Library.Components.DotNet
{
	public class StandardErrorLogger : ILogger
	{
		public void Error(object message)
		{
			Console.Error.WriteLine("ERROR " + message);
		}

		public void Error(Type source, object message)
		{
			Error(source.Name + ": " + message);
		}

		public void ErrorFormat(string format, params object[] args)
		{
			Error(string.Format(format, args));
		}
	}
}
