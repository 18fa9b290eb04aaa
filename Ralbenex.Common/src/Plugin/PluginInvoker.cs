using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Ralbenex.Common.Plugin
{
	/// <summary>
	/// Relaie les appels IPlugin vers l'instance chargée : celle-ci n'implémente qu'une interface de même nom,
	/// éventuellement d'un autre assembly, donc les méthodes sont appelées par leur nom.
	/// </summary>
	public class PluginInvoker : IPlugin
	{
		private readonly object _instance;

		public PluginInvoker(object instance)
		{
			_instance = instance;
		}

		public object Instance { get { return _instance; } }

		public List<StringPair> Execute(List<StringPair> inParams, List<StringPair> outParams)
		{
			return (List<StringPair>)PluginMethod.Invoke(_instance, "Execute", inParams, outParams);
		}

		public string ObtientLibelleCodeAffichage(string code)
		{
			return (string)PluginMethod.Invoke(_instance, "ObtientLibelleCodeAffichage", code);
		}

		public string ObtientNomServeurDonnees()
		{
			return (string)PluginMethod.Invoke(_instance, "ObtientNomServeurDonnees");
		}

		public string ObtientNomBaseDonnees()
		{
			return (string)PluginMethod.Invoke(_instance, "ObtientNomBaseDonnees");
		}
	}

	/// <summary>
	/// Contrôle qui héberge l'interface graphique du plugin (remplissant tout son espace) et lui relaie les appels IPluginUI
	/// </summary>
	public class PluginUIInvoker : UserControl, IPluginUI
	{
		private readonly object _instance;

		public PluginUIInvoker(object instance)
		{
			_instance = instance;
			Control control = instance as Control;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
		}

		public object Instance { get { return _instance; } }

		public void PrechargeDonnees()
		{
			PluginMethod.Invoke(_instance, "PrechargeDonnees");
		}

		public void AppliqueDonneesAffichage()
		{
			PluginMethod.Invoke(_instance, "AppliqueDonneesAffichage");
		}
	}

	internal static class PluginMethod
	{
		/// <summary>
		/// Appelle la méthode publique du nom donné qui prend ce nombre d'arguments ; l'exception qu'elle lève est relancée telle quelle
		/// </summary>
		internal static object Invoke(object instance, string name, params object[] args)
		{
			foreach (MethodInfo method in instance.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public))
			{
				if (method.Name == name && method.GetParameters().Length == args.Length)
				{
					try
					{
						return method.Invoke(instance, args);
					}
					catch (TargetInvocationException ex)
					{
						throw ex.InnerException;
					}
				}
			}
			throw new MissingMethodException(instance.GetType().FullName, name);
		}
	}
}
