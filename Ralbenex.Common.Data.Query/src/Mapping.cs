/*
 * Works out which SQL column backs each field of a type by reading the IL of the type's non-public
 * instance method DBExchange. The resulting field-to-column pairs are cached per type in a static
 * dictionary, which lookups by FieldInfo or by field name build on first use. Getter methods are
 * resolved by scanning their IL for loads of the type's own fields and looking those fields up.
 * Delegates are resolved through the property getter they call. An optional flag strips an " AS
 * alias" suffix from the returned column text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;

namespace Ralbenex.Common.Data
{
    internal class Mapping
    {
        /// <summary>
        /// Filled lazily by BuildTypeMapping; a type with no DBExchange method is stored with an
        /// empty list, so it is not scanned again.
        /// </summary>
        private static Dictionary<Type, List<Mapping>> mapping = new Dictionary<Type, List<Mapping>>();

        private Mapping(String sqlName, String fieldName, FieldInfo fi)
        {
            SqlFieldName = sqlName;
            FieldInfo = fi;
            FieldName = fieldName;
        }
        public override string ToString() {
            return FieldName + " <=> " + SqlFieldName;
        }

        public string FieldName { get; set; }

        public string SqlFieldName { get; set; }

        public FieldInfo FieldInfo { get; set; }

        /// <summary>
        /// Builds the cache entry the first time t is requested.
        /// </summary>
        private static IEnumerable<Mapping> GetMapping(Type t)
        {

            if (!mapping.ContainsKey(t))
                BuildTypeMapping(t);

            return mapping[t];
        }
        /// <summary>
        /// Keeps the first pair seen for a field name and ignores any later ones.
        /// </summary>
        private static void Add(Type t, String sqlName, String fieldName, FieldInfo fi)
        {
            foreach (Mapping p in mapping[t])
                if (p.FieldName == fieldName)
                    return;

            mapping[t].Add(new Mapping(sqlName, fieldName, fi));
        }
        private static void BuildTypeMapping(Type type)
        {
            // Stored before scanning, so the entry exists even when no DBExchange method is found.
            mapping[type] = new List<Mapping>();
            
            MethodInfo dbExchange = type.GetMethod("DBExchange", BindingFlags.Instance | BindingFlags.NonPublic);
            if (dbExchange != null)
            {
                string   dbName = null;
                FieldInfo fInfo = null;
                string dataName = null;


                MethodBodyReader mbr = new MethodBodyReader(dbExchange);


                // Stops one short of the end so that the next instruction can always be read.
                for (int i = 0; i < mbr.instructions.Count - 1; i++)
                {
                    ILInstruction op1 = mbr.instructions[i];

                    FieldInfo fi = op1.Operand as FieldInfo;
                    // A load of one of the type's own fields opens a pair; fInfo stays set until
                    // the pair is recorded.
                    if (fi != null && fi.DeclaringType == type)
                    {
                        fInfo = fi;
                        dataName = fi.Name;
                        ILInstruction op2 = mbr.instructions[i + 1];

                        FieldInfo fi2 = op2.Operand as FieldInfo;
                        // When the next instruction loads a field of that field's type, the name
                        // becomes dotted, for example "_address.City", while fInfo still points at
                        // the outer field.
                        if (fi2 != null && fi2.DeclaringType == fi.FieldType)
                        {
                            dataName += "." + (op2.Operand as FieldInfo).Name;
                        }
                    }

                    // A string operand on a non-branching instruction, such as a string load, is
                    // taken as the SQL column text.
                    if (op1.Code.FlowControl == FlowControl.Next && op1.Operand is String)
                        dbName = (string)op1.Operand;

                    if (fInfo != null && !String.IsNullOrEmpty(dbName))
                    {
                        MethodInfo mi = op1.Operand as MethodInfo;
                        // A call to a method whose name starts with "DB_" closes the pair. For
                        // example, loading _name, then the string "c.nom AS Name", then calling a
                        // DB_ method records _name <=> c.nom AS Name and resets all three values.
                        if (mi != null && mi.Name.IndexOf("DB_") == 0)
                        {
                            Add(type, dbName, dataName, fInfo);
                            dbName = null;
                            fInfo = null;
                            dataName = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns each distinct non-empty binding for fields of t used anywhere in the method
        /// body, in the order they are first seen.
        /// </summary>
        public static String[] GetMethodBindings(Type t, MethodInfo mi)
        {
            List<string> bindings = new List<string>();

            MethodBodyReader mbr = new MethodBodyReader(mi);
            foreach (ILInstruction il in mbr.instructions)
            {
                FieldInfo fi = il.Operand as FieldInfo;
                if (fi != null && fi.DeclaringType == t)
                {
                    var bind = GetFieldBinding(t, fi);
                    if (!String.IsNullOrEmpty(bind))
                        if (!bindings.Contains(bind))
                            bindings.Add(bind);
                }
            }
            // An empty result only writes a debug message; the caller still gets an empty array.
            if (bindings.Count == 0)
                Debug.WriteLine("ATTENTION : Binding non supporté. Le champ correspondant à "+mi.DeclaringType.Name+"."+mi.Name.Replace("get_","")+" est introuvable");
            return bindings.ToArray();
        }

        /// <summary>
        /// Return SQL Field name for specified type and fieldinfo
        /// </summary>
        /// <param name="t"></param>
        /// <param name="fieldInfo"></param>
        /// <returns></returns>
        public static String GetFieldBinding(Type t, FieldInfo fieldInfo)
        {
            // Matches on the FieldInfo stored in each pair, so for dotted names it returns the
            // first binding recorded for the outer field.
            foreach (Mapping p in GetMapping(t))
                if (p.FieldInfo == fieldInfo)
                    return p.SqlFieldName;
            return null;
        }

        public static String GetFieldBinding(Type t, FieldInfo fi, bool removeAlias)
        {
            // Looks up by name rather than by FieldInfo, so a pair matches only when its field
            // name is exactly fi.Name with no dotted suffix.
            string fieldBinding = GetFieldBinding(t, fi.Name);
            if (!String.IsNullOrEmpty(fieldBinding))
            {
                // The search for " AS " is case-sensitive; with removeAlias true, "c.nom AS Name"
                // gives "c.nom".
                int pos = fieldBinding.IndexOf(" AS ");
                if (removeAlias && pos >= 0)
                    return fieldBinding.Substring(0, pos);
                else
                    return fieldBinding;
            }
            return null;
        }

        /// <summary>
        /// Return SQL Field name for specified type and fieldinfo
        /// </summary>
        /// <param name="t"></param>
        /// <param name="fieldInfoName"></param>
        /// <returns></returns>
        public static String GetFieldBinding(Type t, String fieldInfoName)
        {
            foreach (Mapping p in GetMapping(t))
                if (p.FieldName == fieldInfoName)
                    return p.SqlFieldName;
            return null;
        }

        /// <summary>
        /// Return SQL Field name for given get method
        /// </summary>
        /// <param name="t"></param>
        /// <param name="mi"></param>
        /// <param name="removeAlias"></param>
        /// <returns></returns>
        public static string GetMethodBinding(Type t, MethodInfo mi, bool removeAlias)
        {
            MethodBodyReader mbr = new MethodBodyReader(mi);
            // Returns the binding of the first field of t in the body that has one.
            foreach (ILInstruction il in mbr.instructions)
            {
                FieldInfo fi = il.Operand as FieldInfo;
                if (fi != null && fi.DeclaringType == t)
                {
                    String fieldBinding = GetFieldBinding(t, fi.Name);
                    if (!String.IsNullOrEmpty(fieldBinding))
                    {
                        int pos = fieldBinding.IndexOf(" AS ");
                        if (removeAlias && pos >= 0)
                            return fieldBinding.Substring(0, pos);
                        return fieldBinding;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Return SQL Field name for specified type and given get delegate
        /// </summary>
        /// <param name="t"></param>
        /// <param name="dg"></param>
        /// <param name="removeAlias"></param>
        /// <returns></returns>
        public static String GetDelegateBinding(Type t, Delegate dg, bool removeAlias)
        {
            MethodInfo mi = dg.Method;

            MethodBodyReader mbr = new MethodBodyReader(mi);
            // Looks for the first call to a method declared on t whose name contains "get_", and
            // returns that getter's binding even when it is null. For example, a delegate like x
            // => x.Name calls get_Name, whose body is then scanned for the backing field.
            foreach (ILInstruction il in mbr.instructions)
            {
                if (il.Operand is MethodInfo)
                {
                    MethodInfo methodInfo = (MethodInfo)il.Operand;
                    if (methodInfo.DeclaringType == t)
                    {
                        String propName = methodInfo.Name.Replace("get_", "");
                        if (propName != methodInfo.Name)
                            return GetMethodBinding(t, methodInfo, removeAlias);
                    }
                }
            }
            return null;
        }
    }
}
