/*
 * Recovers the name of the property that a delegate such as x => x.Nom reads, by scanning the
 * delegate's IL for a call to a getter declared on T, a base type or an interface of T. A first
 * pass decodes opcodes from the raw IL bytes and resolves each method-call token. If that finds
 * nothing, a second pass walks the instructions produced by MethodBodyReader. Only names from the
 * first pass are cached.
 */
using System;
using System.Collections;
using System.Reflection.Emit;
using System.Linq.Expressions;
using System.Reflection;
using ZalsaRen.Common.SDILReader;

namespace ZalsaRen.Common
{
	public static class ILTools
	{
		/// <summary>
		/// Keyed by delegate; delegate equality compares method and target, so equal delegates
		/// share one entry.
		/// </summary>
		static Hashtable ilPropertyCache = new Hashtable();

		/// <summary>
		/// Reads a little-endian 32-bit value and advances position by four, e.g. bytes 01 00 00 0A
		/// give 0x0A000001.
		/// </summary>
		static int ReadInt32(byte[] il, ref int position)
		{
			return (il[position++] | (il[position++] << 8) | (il[position++] << 16) | (il[position++] << 24));
		}
		/// <summary>
		/// Fonction d'extension qui permet de récupérer le nom de la propriété pour redéfinie une fonction de la portée suivante val => val.nomPropriete.
		/// </summary>
		/// <typeparam name="T">Le type de l'objet à utiliser.</typeparam>
		/// <param name="fieldSource">La fonction située en arg1.</param>
		/// <returns>Retourne le nom de la propriété.</returns>
		public static string GetFuncPropertyName<T>(Func<T, object> fieldSource)
		{
			if (ilPropertyCache.ContainsKey(fieldSource))
				return ilPropertyCache[(object)fieldSource].ToString();

            MethodBody body = fieldSource.Method.GetMethodBody();
            if (body == null)
                return string.Empty;

            int position = 0;
            byte[] IL = body.GetILAsByteArray();
            while (position < IL.Length)
            {
                OpCode code = OpCodes.Nop;

                ushort value = IL[position++];
                // 0xFE prefixes two-byte opcodes, so the next byte indexes the multi-byte table
                // instead.
                if (value != 0xFE)
                    code = Globals.singleByteOpCodes[value];
                else
                {
                    value = IL[position++];
                    code = Globals.multiByteOpCodes[value];
                }
                if (code.OperandType == OperandType.InlineMethod)
                {
                    // Tokens that fail to resolve are ignored and the scan goes on.
                    try
                    {
                        MethodInfo method = fieldSource.Method.Module.ResolveMethod(ReadInt32(IL, ref position)) as MethodInfo;
                        // The first getter whose declaring type T is assignable to wins, so
                        // get_Nom gives "Nom".
                        if (method != null && method.Name.StartsWith("get_") && method.DeclaringType != null && method.DeclaringType.IsAssignableFrom(typeof(T)))
                        {
                            ilPropertyCache[(object)fieldSource] = method.Name.Substring(4);
                            return method.Name.Substring(4);
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Reached only when the raw scan found no matching getter.
            var IL2 = new MethodBodyReader(fieldSource.Method);
            for (int i = 0; i < IL2.instructions.Count; i++)
            {
                ILInstruction inst = IL2.instructions[i];
                MethodInfo method = inst.Operand as MethodInfo;

                if (method != null && method.DeclaringType != null && method.DeclaringType.IsAssignableFrom(typeof(T)))
                {
                    string str = method.Name.Replace("get_", "");
                    if (str != method.Name)
                    {
                        // The stripped name must also be a public property found on T, which the
                        // first pass does not check.
                        PropertyInfo property = typeof(T).GetProperty(str);
                        if (property != null)
                            return property.Name;
                    }
                }
            }

			return string.Empty;
		}
	}
}
