/*
 * Builds a multi-line text report of an exception and its chain of inner exceptions, giving the
 * message and, where present, the source, target method and stack trace of each.
 */
using System;
using System.Text;

namespace ZalsaRen.Common
{
	public static class ExceptionExtensions
	{
		public static string ToStringVerbose( this Exception ex )
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine( ex.Message );
			if (ex.Source != null) sb.AppendLine("  in ").Append( ex.Source );
			if (ex.TargetSite != null) sb.AppendLine("  at ").Append( ex.TargetSite );
			if (ex.StackTrace != null) sb.AppendLine( ex.StackTrace );

			// Follows InnerException links until null, so an exception wrapping two nested ones
			// yields two dashed sections after its own details.
			for(Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
			{
				sb.AppendLine( Environment.NewLine );
				sb.AppendLine("-----------------------------------------");
				sb.AppendLine("- "+inner.Message);
				if (inner.Source != null) sb.Append("  in ").Append( inner.Source );
				if (inner.TargetSite != null) sb.AppendLine("  at ").Append( inner.TargetSite +")" );
				if (inner.StackTrace != null) sb.AppendLine( inner.StackTrace );				
			}

			return sb.ToString();
		}

	}
}
