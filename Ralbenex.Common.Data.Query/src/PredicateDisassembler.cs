/*
 * Translates a predicate delegate into database criteria by reading the IL of its method body. The
 * constructor runs Parse, which first takes the highest short-form ldarg index as the predicate
 * argument. It then walks the instructions by flow-control kind, simulating the evaluation stack
 * in _stack and filling the current ILExpression with a column name, comparison, value, negation
 * and AND/OR link; AddOperation closes each expression into _ops. Branch boundaries are then cut
 * into ILRanges, whose Factorize pass counts opening and closing parentheses, and these counts are
 * copied onto the expressions by IL offset. UpdateCriteria folds the expressions into nested
 * logical criteria and returns the resulting SQL. Properties carrying substitution attributes, and
 * operator overloads backed by attributed Equals methods, are resolved by nested disassemblers
 * whose criteria are embedded as substitutes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Reflection;
using System.Reflection.Emit;
using System.Collections;

namespace Ralbenex.Common.Data
{
	internal class PredicateDisassembler<T>
	{
		/// <summary>
		/// Takes the delegate's method and its Target instance, with typeof(T) as the row type.
		/// Parsing runs inside the constructor, so Expressions and IsComplete are final once
		/// construction returns.
		/// </summary>
		public PredicateDisassembler(Delegate predicate, DatabaseLanguage dialect)
			: this(predicate.Method, typeof(T), predicate.Target, dialect, null)
		{
		}
		/// <summary>
		/// Set to false when a member call on the row type cannot be mapped to a column, meaning
		/// the criteria covers only part of the predicate.
		/// </summary>
		private bool _isComplete = true;
		private DatabaseLanguage _dialect = DatabaseLanguage.Access;

		/// <summary>
		/// Source of the instruction list that every visitor indexes by position.
		/// </summary>
		private MethodBodyReader mbr;
		/// <summary>
		/// Finished expressions in IL order; UpdateCriteria combines them from left to right.
		/// </summary>
		private List<ILExpression> _ops = new List<ILExpression>();
		/// <summary>
		/// Simulated evaluation stack. It holds the row-type marker pushed for the predicate
		/// argument, constants, captured values and objects built during decoding. AddOperation
		/// clears it.
		/// </summary>
		private Stack _stack = new Stack();
		/// <summary>
		/// Expression currently being filled. AddOperation replaces it with a fresh instance, so
		/// state never carries over between comparisons.
		/// </summary>
		private ILExpression _currentOp;
		/// <summary>
		/// Type whose members map to columns. It is typeof(T) for the public constructor; nested
		/// disassemblers may pass another type.
		/// </summary>
		private Type _type;
		/// <summary>
		/// Delegate target, or for nested disassemblers an object or Type standing for the value
		/// being compared. ldfld reads captured values from it.
		/// </summary>
		private object _target;
		/// <summary>
		/// Highest index found in ldarg.0 to ldarg.3, taken as the predicate argument. When
		/// argument 0 is the instance, a one-parameter predicate yields 1. ldarg.s does not parse
		/// as a number and is ignored.
		/// </summary>
		private int _lrArgId;
		/// <summary>
		/// Offset of the instruction being visited. AddOperation stamps it into operationOffset,
		/// which later selects the parenthesis range.
		/// </summary>
		private int _ilOffset;

		/// <summary>
		/// Nested disassemblers use this constructor. A non-empty opName presets the column name so
		/// that comparisons decoded from another method apply to the outer field.
		/// </summary>
		private PredicateDisassembler(MethodInfo method, Type type, object target, DatabaseLanguage dialect, string opName)
		{
			_dialect = dialect;
			_target = target;
			_type = type;
			mbr = new MethodBodyReader(method);
			// The expression keeps this instance so that its FieldMethod setter can read _type
			// when mapping a getter to a column.
			_currentOp = new ILExpression(this);
			if (!string.IsNullOrEmpty(opName))
				_currentOp.FieldName = opName;
			Parse();
		}

		public bool IsComplete
		{
			get { return _isComplete; }
		}

		public IList<ILExpression> Expressions
		{
			get { return _ops; }
		}

		/// <summary>
		/// One comparison of the form column, operator, value, with negation, parenthesis counts
		/// and a link to the previous expression. A non-null SubstituableCriteria replaces the
		/// comparison entirely.
		/// </summary>
		public class ILExpression
		{
			public ILExpression(PredicateDisassembler<T> visitor)
			{
				_visitor = visitor;
			}

			/// <summary>
			/// Builds debug text only; substitute criteria print as themselves. Example:
			/// StartParenthesis 1, EndParenthesis 0, not first, OR-linked, NAME equals "A" gives
			/// 1/0)  || (NAME = "A".
			/// </summary>
			public override string ToString()
			{
				StringBuilder result = new StringBuilder();
				if (_sc != null)
				{
					return _sc.ToString();
				}
				else
				{
					// The leading counts show the raw parenthesis numbers computed by Factorize.
					result.Append(StartParenthesis.ToString() + "/" + EndParenthesis.ToString() + ") ");
					if (!isFirstExpression)
					{
						if (prevOperandIsOr)
							result.Append(" || ");
						else
							result.Append(" && ");
					}
					if (IsNegated)
						result.Append("!(");
					for (int i = 0; i < StartParenthesis; i++)
						result.Append("(");
					result.Append(_fieldName);
					result.Append(" ");
					if (Operation == CompareMode.Equals)
						result.Append("=");
					else if (Operation == CompareMode.NotEqual)
						result.Append("!=");
					else if (Operation == CompareMode.GreaterOrEqual)
						result.Append(">=");
					else if (Operation == CompareMode.Greater)
						result.Append(">");
					else if (Operation == CompareMode.LessOrEqual)
						result.Append("<=");
					else if (Operation == CompareMode.Less)
						result.Append("<");
					else
						result.Append(Operation);
					result.Append(" ");
					if (Value is string)
						result.Append("\"");
					result.Append(Value);
					if (Value is string)
						result.Append("\"");
					for (int i = 0; i < EndParenthesis; i++)
						result.Append(")");
					if (IsNegated)
						result.Append(")");
				}
				return result.ToString();
			}

			/// <summary>
			/// AddOperation keeps an expression only if this holds, so loads that set no column,
			/// such as constants alone, are dropped.
			/// </summary>
			public bool IsValid()
			{
				return (!string.IsNullOrEmpty(_fieldName) || _sc!=null);
			}

			public bool IsString()
			{
				if (_method==null)
					return false;
				else
					return _method.ReturnType == typeof(string);
			}

			/// <summary>
			/// True exactly when no property getter is held. This includes names set directly, read
			/// from ldfld, or wrapped in SQL functions. VisitNext then treats an integer constant
			/// as a compared value, as it does for numeric fields.
			/// </summary>
			public bool IsFunction()
			{
				if (_method==null)
					return true;
				else
					return false;
			}

			public bool IsBool()
			{
				if (_method==null)
					return false;
				else
					return _method.ReturnType == typeof(bool);
			}

			public bool IsInt()
			{
				if (_method==null)
					return false;
				else
					return _method.ReturnType == typeof(int);
			}

			public bool IsEnum()
			{
				if (_method==null)
					return false;
				else
					return (_method.ReturnType.IsEnum);
			}

			private PredicateDisassembler<T> _visitor;

			/// <summary>
			/// Static method found through SqlCustomCriteriaExtensionAttribute. When it is set, a
			/// base comparison built in _sc is passed through it each time the value changes.
			/// </summary>
			internal MethodInfo _multipleFieldMethod;

			private ICriteria _sc = null;
			/// <summary>
			/// IL offset at which the expression was closed. Parse maps it to an ILRange to get the
			/// parenthesis counts.
			/// </summary>
			public int operationOffset = 0;
			/// <summary>
			/// True when this expression joins the previous one with OR, otherwise AND.
			/// AddOperation forces it to false for the first expression.
			/// </summary>
			public bool prevOperandIsOr = false;
			public bool nextOperandIsOr = false;
			public bool IsNegated = false;
			/// <summary>
			/// Counts copied from the matching ILRange's Open and Close values after all
			/// instructions are decoded.
			/// </summary>
			public int StartParenthesis = 0;
			public int EndParenthesis = 0;
			internal bool isFirstExpression = false;

			/// <summary>
			/// Writing this field directly skips the rebuild that the Operation setter performs.
			/// </summary>
			public CompareMode _operation;

			private object _value;
			/// <summary>
			/// Setting a name clears the getter, so the Is* checks return false afterwards and
			/// IsFunction returns true.
			/// </summary>
			public string FieldName
			{
				get { return _fieldName; }
				set
				{
					_fieldName = value;
					_method = null;
				}
			}

			/// <summary>
			/// Normalizes the value according to _sourceMethod. Strings are upper-cased ("abc"
			/// becomes "ABC"). Integers tested against a bool property become false for 0 and true
			/// otherwise. Enum properties store ints, unless they use descriptions, in which case
			/// the description text is stored. An int tested against a DateTime property becomes
			/// DateTime.MinValue.
			/// </summary>
			public object Value
			{
				get { return _value; }
				set
				{
					// With a substitute criteria, the value only matters when the custom extension
					// method is set and _sc is a field-value criteria; otherwise the assignment
					// changes nothing.
					if (_sc!=null)
					{
						FieldValueCriteria f = _sc as FieldValueCriteria;
						if (_multipleFieldMethod!=null && f!=null)
						{
							f.Value = value;
							_sc = _multipleFieldMethod.Invoke(null,new object[] { f }) as ICriteria;
						}
					}
					else
					{
						if (_sourceMethod != null && _sourceMethod.ReturnType.IsEnum)
						{
							if (SqlUseEnumDescriptionAttribute.Exists(_sourceMethod))
							{
								// Utilisation de la description de l'enumérateur
								object valDesc = value;
								try
								{
									// Example: value 2 for an enum whose member 2 carries the
									// description "Open" stores "Open". If the conversion throws,
									// the raw value is kept and stored as text.
									valDesc = GetEnumDescription((Enum)Enum.ToObject(_sourceMethod.ReturnType, value));
								}
								catch
								{
								}

								if (valDesc != null)
									_value = valDesc.ToString();
								else
									_value = "";

								return; // Pas de plus besoin de traiter de normaliser la valeur
							}
						}
						if (_sourceMethod != null && _sourceMethod.ReturnType == typeof(bool))
						{
							// The cast assumes a boxed int, which is what the conditional-branch
							// visitor assigns for boolean tests.
							if ((int)value == 0)
								_value = false;
							else
								_value = true;
						}
						else
						{
							if (value is string)
								_value = value.ToString().ToUpper();
							else
								_value = value;
							// An IN comparison keeps its collection as is, so enum and DateTime
							// conversions are skipped.
							if (_sourceMethod != null && _value != null && Operation != CompareMode.In)
							{
								if (_sourceMethod.ReturnType.IsEnum && (!(_value is int)))
									_value = Convert.ChangeType(_value, typeof(int));
								else if (_sourceMethod.ReturnType == typeof(DateTime) && _value is int)
									_value = DateTime.MinValue;
							}
						}
					}
				}
			}
			/// <summary>
			/// The setter rebuilds the custom-extension criteria so that it follows the new
			/// operator.
			/// </summary>
			public CompareMode Operation
			{
				get { return _operation; }
				set
				{
					_operation = value;
					CheckMultipleFieldMethod();
				}
			}
			private MethodInfo _method;
			/// <summary>
			/// Last non-null getter. It survives when the FieldName setter clears _method and
			/// drives the Value normalization.
			/// </summary>
			internal MethodInfo _sourceMethod;
			private string _fieldName;
			/// <summary>
			/// Maps a getter to a column through Mapping. When several bindings exist, the property
			/// is computed from several fields: only a custom extension can give it a column (its
			/// first binding), and the getter is dropped. Otherwise the single binding on the
			/// visitor's type becomes the column name. Bool properties preset the value true, so a
			/// bare test compares with true; string properties preset an empty string.
			/// </summary>
			public MethodInfo FieldMethod
			{
				get { return _method; }
				set
				{
					_method = value;
					if (_method!=null)
					{
						string[] methodBindings = Mapping.GetMethodBindings(_method.DeclaringType, _method);
						if (methodBindings.Length > 1)
						{
							_fieldName = null;
							CheckCustomCriteriaExtension(_method, methodBindings[0]);
							if (_multipleFieldMethod==null)
								System.Diagnostics.Debug.WriteLine("ATTENTION : " + _method.Name + " est une property calculée à partir de plusieurs champs -> EXCLUSION");
							_method = null;
						}
						else
						{
							_fieldName = Mapping.GetMethodBinding(_visitor._type, _method, true);
							CheckCustomCriteriaExtension(_method, _fieldName);
						}
						// With no column name and no binding, the getter is dropped, so the
						// expression stays invalid unless a name is set later.
						if (_fieldName == null && methodBindings.Length == 0)
							_method = null;
						if (_method!=null && _method.ReturnType==typeof(bool))
							_value = true;
						if (_method!=null && _method.ReturnType == typeof(string))
							_value = string.Empty;
					}
					if (_method!=null)
						_sourceMethod = _method;
				}
			}
			public ICriteria SubstituableCriteria
			{
				get { return _sc; }
				set { _sc = value; }
			}
			/// <summary>
			/// If the method declares a custom criteria extension, records it together with the
			/// column it applies to.
			/// </summary>
			internal void CheckCustomCriteriaExtension(MethodInfo method, string defFieldName)
			{
				MethodInfo customCriteriaMethod = SqlCustomCriteriaExtensionAttribute.GetCustomCriteriaMethod(method);
				if (customCriteriaMethod != null)
				{
					_multipleFieldMethod = customCriteriaMethod;
					_fieldName = defFieldName;
				}
			}
			/// <summary>
			/// Builds the base comparison that the Value setter later hands to the extension
			/// method.
			/// </summary>
			internal void CheckMultipleFieldMethod()
			{
				if (_multipleFieldMethod!=null)
					_sc = Criteria.Compare(FieldName, Value, Operation);
			}
			/// <summary>
			/// Returns the Description text, or the member name when there is none. A value
			/// matching no member yields no field, so the call throws and the Value setter's catch
			/// keeps the raw value.
			/// </summary>
			private static string GetEnumDescription(Enum value)
			{
				FieldInfo fi = value.GetType().GetField(value.ToString());

				DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

				if (attributes != null && attributes.Length > 0)
					return attributes[0].Description;
				else
					return value.ToString();
			}
		}

		/// <summary>
		/// A span of IL from a block start to its branch target, named after the first property
		/// getter called through callvirt in the block. StartingAt lists ranges whose parenthesis
		/// closes at this one; Factorize turns that list into Open and Close counts.
		/// </summary>
		private class ILRange
		{
			public List<ILRange> StartingAt = new List<ILRange>();
			public string Name = string.Empty;
			public int Start = 0;
			public int End = 0;
			public int Open = 0;
			public int Close = 0;

			/// <summary>
			/// Example: a first callvirt to get_Age names the range "Age". A block without a
			/// callvirt keeps an empty name.
			/// </summary>
			public ILRange(int start, int end, ILInstruction virt)
			{
				if (virt!=null)
				{
					MethodInfo mi = virt.Operand as MethodInfo;
					if (virt!=null && mi!=null)
					Name = mi.Name.Replace("get_","");
				}
				Start = start;
				End = end;
			}

			public override string ToString()
			{
				StringBuilder sb = new StringBuilder();
				foreach (ILRange r in StartingAt)
					sb.Append(" <--- " + r.ToShortString());
				return ToShortString() + sb.ToString();
			}

			/// <summary>
			/// Example output: "1/0 - 0012:0034 Age".
			/// </summary>
			public string ToShortString()
			{
				return Open.ToString() + "/" + Close.ToString() + " - " + Start.ToString("0000") + ":" + End.ToString("0000") + " " + Name;
			}
		}
		/// <summary>
		/// Ranges in IL order; the lookups below depend on that order.
		/// </summary>
		private class ILRanges : List<ILRange>
		{
			public string AsString
			{
				get
				{
					StringBuilder sb = new StringBuilder();
					foreach (ILRange r in this)
					{
						if (r.Open > 0)
							sb.Append(new string('(', r.Open));
						sb.Append(" ");
						sb.Append(r.Name);
						sb.Append(" ");
						if (r.Close > 0)
							sb.Append(new string(')', r.Close));
					}
					return sb.ToString();
				}
			}
			/// <summary>
			/// Computes the parentheses from the branch structure. For each named range whose End
			/// differs from the previous range's End, the range just before the block starting at
			/// that End is treated as where the group closes. That range, or an entry-point range
			/// found inside, records which range opens there. Each record then adds one Open and
			/// one Close.
			/// </summary>
			public void Factorize()
			{
				int PreviousRangeEnd;

				// Nettoyage des parenthèses
				// -------------------------
				foreach (ILRange r in this)
				{
					r.Open = 0;
					r.Close = 0;
				}

				PreviousRangeEnd = 0;
				ILRange nextOp, closeRange;
				foreach (ILRange r in this)
				{
					// Consecutive ranges jumping to the same End share one closing point, so only
					// the first of them is processed.
					if (PreviousRangeEnd != r.End)
					{
						if (!string.IsNullOrEmpty(r.Name))
						{
							nextOp = FindNext(r);
							closeRange = FindClosingIl(r.End);
							if (closeRange != null)
							{
								if (!string.IsNullOrEmpty(closeRange.Name))
								{
									// The break leaves only the innermost loop, so the last
									// matching entry point in list order wins.
									if (r.StartingAt.Count == 0)
									{
										// On a un seul opérateur englobant
										foreach (ILRange testRange in this)
											if (testRange.Start < r.End && testRange.Start > r.Start)
												foreach (ILRange innerRange in testRange.StartingAt)
													if (innerRange.Start < r.Start && innerRange.End < r.End)
													{
														// Cette plage est un point d'entrée
														closeRange = testRange;
														break;
													}

										// on trace que la plage correspondante est terminée ici
										closeRange.StartingAt.Insert(0, r);
									}
									else
									{
										// S'il y a un point d'entrée en dehors de la plage on le transforme en sortie
										foreach (ILRange testRange in this)
											if (testRange.Start < r.End && testRange.Start > r.Start)
												foreach (ILRange innerRange in testRange.StartingAt)
													if (innerRange.Start < r.Start && innerRange.End < r.End)
													{
														// Cette plage est un point d'entrée
														closeRange = testRange;
														break;
													}

										// on trace que la plage correspondante est terminée ici
										// on est sur une plage avec plusieurs imbrications contigues
										// seule la sortie la plus interne est référencée ici
										closeRange.StartingAt.Insert(0, r.StartingAt[r.StartingAt.Count - 1]);
									}
								}
								else
								{
									// When the closing block has no property call, the group is
									// recorded as opening at the range after r.
									if (nextOp != null)
									{
										// on trace que la plage correspondante va commencer ici et non à start
										closeRange.StartingAt.Insert(0, nextOp);
									}
								}
							}
						}
					}
					PreviousRangeEnd = r.End;
				}

				// on fait le plus gros du travail
				foreach (ILRange r in this)
				{
					// Each recorded pair adds an Open on the range where the group starts and a
					// Close on the range that holds the record.
					foreach (ILRange start in r.StartingAt)
					{
						start.Open++; // on est rentré dans start (on se formalise plus ici)
						r.Close++; // on pose l'information dans l'endroit où on le rencontre (mais en le relation opérande / opérateur)
					}
				}

				// Simplification pour la fin
				int i = Count - 1;
				ILRange prevRange, currentRange;
				// Trailing unnamed ranges fold their counts into the previous range, and matching
				// open/close pairs cancel. Example: an unnamed last range with 0/2 and a named
				// range with 1/0 become 0/1.
				while (i > 0 && string.IsNullOrEmpty(this[i].Name))
				{
					prevRange = this[i];
					currentRange = this[i-1];
					currentRange.Open += prevRange.Open;
					currentRange.Close += prevRange.Close;
					prevRange.Open = 0;
					prevRange.Close = 0;
					while (currentRange.Close > 0 && currentRange.Open > 0)
					{
						currentRange.Open--;
						currentRange.Close--;
					}
					i--;
				}

				// Adjacent ranges are trimmed while both counts exceed 1. Example: Open 3 followed
				// by Close 2 ends as 2 and 1.
				for (i = 0; i < Count - 1; i++)
				{
					currentRange = this[i];
					prevRange = this[i + 1];
					while (currentRange.Open > 1 && prevRange.Close>1)
					{
						currentRange.Open--;
						prevRange.Close--;
					}
				}
			}

			/// <summary>
			/// Returns the last range with a property name, or null if there is none.
			/// </summary>
			public ILRange GetLastOperation()
			{
				for (int i = Count - 1; i >= 0; i--)
					if (!string.IsNullOrEmpty(this[i].Name))
						return this[i];
				return null;
			}
			public ILRange FindRange(int start, int end)
			{
				foreach (ILRange r in this)
					if (r.Start == start && r.End == end)
						return r;
				return null;
			}
			/// <summary>
			/// Returns the range following the first one with the same Start and End, or null if
			/// that one is last or absent.
			/// </summary>
			public ILRange FindNext(ILRange rg)
			{
				bool last = false;
				foreach (ILRange r in this)
				{
					if (last)
						return r;
					if (r.Start==rg.Start && r.End==rg.End)
						last = true;
				}
				return null;
			}
			/// <summary>
			/// Returns the last range in the run that shares rg's End. Example: with Ends 10, 20,
			/// 20, 20, 30 and rg second, the fourth range is returned. If the run reaches the end
			/// of the list, null is returned.
			/// </summary>
			public ILRange FindNextOut(ILRange rg)
			{
				bool last = false;
				ILRange previous = null;
				foreach (ILRange r in this)
				{
					if (last)
						if (r.End != rg.End)
							return previous;
					if (r.Start == rg.Start && r.End == rg.End)
						last = true;
					previous = r;
				}
				return null;
			}
			/// <summary>
			/// Picks range i when its Start is at most the offset and the next range's Start is at
			/// least the offset. A boundary offset matches the earlier range, and the last range is
			/// never returned. Example: with Starts 0, 14, 30, offset 14 gives the first range and
			/// offset 35 gives null.
			/// </summary>
			public ILRange FromOperationOffset(int offset)
			{
				for (int i = 0; i < Count - 1; i++)
				{
					if (offset >= this[i].Start && offset <= this[i + 1].Start)
						return this[i];
				}
				return null;
			}
			public ILRange FindStart(int offset)
			{
				foreach (ILRange r in this)
					if (r.Start == offset)
						return r;
				return null;
			}
			/// <summary>
			/// Returns the range just before the one that starts at the offset. Returns null if no
			/// range starts there or if the first range does.
			/// </summary>
			public ILRange FindClosingIl(int offset)
			{
				ILRange prev = null;
				foreach (ILRange r in this)
				{
					if (r.Start == offset)
						return prev;
					prev = r;
				}
				return null;
			}
		}

		private void Parse()
		{
			// The elapsed time is used only in the debug trace at the end.
			int time = Environment.TickCount;

			// Trouve l'ID du lambda argument
			// ------------------------------
			foreach (ILInstruction il in mbr.instructions)
			{
				if (il.Code.Name.StartsWith("ldarg."))
				{
					string s = il.Code.Name.Substring("ldarg.".Length);
					int id = 0;
					if (int.TryParse(s, out id))
						_lrArgId = Math.Max(_lrArgId, id);
				}
			}

			// Décode les opérations
			// ---------------------
			int ilIdx = 0;
			foreach (ILInstruction il in mbr.instructions)
			{
				// newobj also has Call flow control, so VisitMethod receives a null MethodInfo for
				// it. Conditional and unconditional branches both go through VisitCondBranch.
				// Return closes the current expression.
				switch (il.Code.FlowControl)
				{
					case FlowControl.Break:
						break;
					case FlowControl.Call:
						MethodInfo mi = il.Operand as MethodInfo;
						VisitMethod(il, mi);
						break;
					case FlowControl.Cond_Branch:
						_ilOffset = il.Offset;
						VisitCondBranch(il,ilIdx);
						break;
					case FlowControl.Branch:
						_ilOffset = il.Offset;
						VisitCondBranch(il, ilIdx);
						break;
					case FlowControl.Meta:
						break;
					case FlowControl.Next:
						_ilOffset = il.Offset;
						VisitNext(il, ilIdx);
						break;
					case FlowControl.Phi:
						break;
					case FlowControl.Return:
						_ilOffset = il.Offset;
						AddOperation();
						break;
					case FlowControl.Throw:
						break;
				}
				// The index lets visitors look ahead in the instruction list.
				ilIdx++;
			}

			// Il faut terminer l'expression
			// -----------------------------
			AddOperation();

			// Décode les ranges d'instructions IL
			// -----------------------------------
			ILRanges ranges = BuildILRanges();

			// Applique les parenthèses aux expressions
			// ----------------------------------------
			foreach (ILExpression exp in _ops)
			{
				// Each expression takes the counts of the range containing the offset at which it
				// was closed.
				ILRange range = ranges.FromOperationOffset(exp.operationOffset);
				if (range!=null)
				{
					exp.StartParenthesis = range.Open;
					exp.EndParenthesis = range.Close;
				}
			}

			// The trace runs only when _type is T, which always holds for the public constructor.
			if (_type==typeof(T))
			{
				// Affiche le temps de lecture
				// ---------------------------
				time = Environment.TickCount - time;

				// Affiche le SQL résultant
				// ------------------------
				DatabaseCriteria c = DatabaseCriteria.Default;
				string s = UpdateCriteria(c);
				System.Diagnostics.Debug.WriteLine("LinqGeneratedSQL : " + s + " (" + time.ToString()  + " ms)");
			}
		}
		/// <summary>
		/// Cuts the instruction list after every branch and return. Each range runs from its block
		/// start to the jump target, or to the next instruction's offset when there is no operand.
		/// Example: a block starting at 0 that ends with a branch to 26 gives the range 0:26.
		/// </summary>
		private ILRanges BuildILRanges()
		{
			ILRanges result = new ILRanges();
			ILInstruction rng = mbr.instructions[0];
			ILInstruction virtCall = null;
			for (int ni = 0; ni < mbr.instructions.Count; ni++)
			{
				ILInstruction il = mbr.instructions[ni];
				// At the last instruction the instruction itself stands in for the next one, so a
				// final ret ends at its own offset.
				ILInstruction nextIl = ni+1>=mbr.instructions.Count ? il : mbr.instructions[ni+1];
				_ilOffset = il.Offset;
				// Only the first callvirt of each block names the range.
				if (il.Code.FlowControl==FlowControl.Call && il.Code.Name=="callvirt")
					if (virtCall==null)
						virtCall = il;
				if (il.Code.FlowControl == FlowControl.Branch || il.Code.FlowControl==FlowControl.Cond_Branch || il.Code.FlowControl==FlowControl.Return)
				{
					result.Add(new ILRange(rng.Offset, il.Operand==null?nextIl.Offset:(int)il.Operand, virtCall));
					rng = nextIl;
					virtCall = null;
				}
			}
			result.Factorize();
			return result;
		}
		/// <summary>
		/// True when the argument marker is on top of the stack, meaning the next member call
		/// applies to the row. It is also true on an empty stack.
		/// </summary>
		private bool IsTypeStacked()
		{
			if (_stack.Count > 0)
				return _stack.Peek() == _type;
			else
				return _stack.Count == 0;
		}

		/// <summary>
		/// Load instructions set the default operator Equals and push their values: the argument
		/// marker, string literals, static field values and captured field values. Other
		/// instructions handle comparisons, integer constants, constant arithmetic and MOD. At
		/// index 0, only integer constants are pushed.
		/// </summary>
		private void VisitNext(ILInstruction il, int ilIdx)
		{
			if (il.Code.Name.StartsWith("ld") && !il.Code.Name.StartsWith("ldc"))
			{
				_currentOp.Operation = CompareMode.Equals;
				if (il.Code.Name.Equals("ldarg." + _lrArgId))
				{
					// In a nested disassembler on another type, argument 1 stands for the target
					// object rather than the row type.
					if (_lrArgId==1 && _type != typeof(T))
						_stack.Push(_target);
					else
						_stack.Push(_type);
				}
				if (il.Code.Name == "ldstr" && il.Operand is string)
					_stack.Push(il.Operand.ToString());
				if (il.Code.Name == "ldsfld")
				{
					FieldInfo fi = il.Operand as FieldInfo;
					if (fi!=null && fi.IsStatic)
						_stack.Push(fi.GetValue(null));
				}
				if (il.Code.Name == "ldfld")
				{
					FieldInfo fi = il.Operand as FieldInfo;
					// This is true only when _target is a Type, as in nested disassemblers; the
					// field is then mapped to a column.
					if (fi!=null && fi.DeclaringType==_target)
					{
						string fieldName = Mapping.GetFieldBinding(_type, fi, true);
						if (!string.IsNullOrEmpty(fieldName))
							_currentOp.FieldName = fieldName;
					}
					// A captured variable is read from the target now and becomes a constant.
					if (fi!=null && _target!=null && fi.DeclaringType==_target.GetType())
						_stack.Push(fi.GetValue(_target));
				}
				if (il.Code.Name == "ldnull")
					_stack.Push(null);
			}
			else if (ilIdx>0)
			{
				// The next instruction decides how this one is read.
				ILInstruction il2 = mbr.instructions[ilIdx + 1];
				// Closes the current test and links the next one with OR. The pushed null becomes
				// the value, so the column is compared with null. Example: NAME with a following
				// ldc.i4.1 gives NAME != null, followed by an OR.
				if (il.Code.Name == "pop")
				{
					if (il2.Code.Name == "ldc.i4.1")
						_currentOp.Operation = CompareMode.NotEqual;
					else
						_currentOp.Operation = CompareMode.Equals;
					_currentOp.CheckMultipleFieldMethod();
					CheckOperatorInversion(ilIdx, il2);
					_currentOp.nextOperandIsOr = true;
					_stack.Push(null);
					AddOperation();
					_currentOp.prevOperandIsOr = true;
				}
				if (il.Code.Name=="ceq")
				{
					_currentOp.CheckMultipleFieldMethod();
					CheckOperatorInversion(ilIdx, il2);
					AddOperation();
				}
				// Unsigned comparisons toggle negation, and CheckBranchedInversion may then flip
				// the operator as well.
				if (il.Code.Name == "clt.un")
				{
					_currentOp.Operation = CompareMode.Less;
					_currentOp.IsNegated = !_currentOp.IsNegated;
					CheckBranchedInversion(ilIdx, il2);
					AddOperation();
				}
				if (il.Code.Name == "cgt.un")
				{
					_currentOp.Operation = CompareMode.Greater;
					_currentOp.IsNegated = !_currentOp.IsNegated;
					CheckBranchedInversion(ilIdx, il2);
					AddOperation();
				}
				if (il.Code.Name == "cgt")
				{
					_currentOp.Operation = CompareMode.Greater;
					CheckOperatorInversion(ilIdx, il2);
					AddOperation();
				}
				if (il.Code.Name == "clt")
				{
					_currentOp.Operation = CompareMode.Less;
					CheckOperatorInversion(ilIdx, il2);
					AddOperation();
				}
				// Before a branch or a comparison, an int is pushed as the compared value for a
				// plain numeric, bool, enum or function column. Otherwise 0 marks the test as
				// negated, as with a string method's result compared to false. Elsewhere it is
				// pushed, unless a ret follows.
				if (il.Code.Name.StartsWith("ldc.i4"))
				{
					if (il2.Code.FlowControl==FlowControl.Cond_Branch || il2.Code.FlowControl==FlowControl.Next && (il2.Code.Name=="ceq" || il2.Code.Name=="clt.un" || il2.Code.Name=="cgt.un" || il2.Code.Name=="cgt" || il2.Code.Name=="clt"))
					{
						int val2 = GetLdcI4(il);
						if (_currentOp.SubstituableCriteria == null && _currentOp.FieldName != null && (_currentOp.IsBool() || _currentOp.IsInt() || _currentOp.IsEnum() || _currentOp.IsFunction()))
							_stack.Push(val2);
						else
							_currentOp.IsNegated = (val2==0);
						_currentOp.CheckMultipleFieldMethod();
					}
					else if (il2.Code.Name!="ret")
						_stack.Push(GetLdcI4(il));
				}
				if (il.Code.Name.StartsWith("ldc.r") || il.Code.Name.StartsWith("ldc.i8"))
					_stack.Push(il.Operand);
				// Integer constant arithmetic is folded now. Example: 10 and 3 followed by sub
				// push 7. Operands that are not boxed ints throw InvalidCastException, and
				// division by zero throws.
				if (il.Code.Name == "sub" && _stack.Count >= 2)
				{
					int val2 = (int)_stack.Pop();
					int val1 = (int)_stack.Pop();
					_stack.Push(val1 - val2);
				}
				if (il.Code.Name == "add" && _stack.Count >= 2)
				{
					int val2 = (int)_stack.Pop();
					int val1 = (int)_stack.Pop();
					_stack.Push(val1 + val2);
				}
				if (il.Code.Name == "div" && _stack.Count >= 2)
				{
					int val2 = (int)_stack.Pop();
					int val1 = (int)_stack.Pop();
					_stack.Push(val1 / val2);
				}
				if (il.Code.Name == "mul" && _stack.Count >= 2)
				{
					int val2 = (int)_stack.Pop();
					int val1 = (int)_stack.Pop();
					_stack.Push(val1 * val2);
				}
				// Pops the divisor and wraps the column. Example: AGE and 7 give (AGE MOD 7).
				if (il.Code.Name == "rem" && _stack.Count >= 1)
				{
					int val2 = (int)_stack.Pop();
					if (_currentOp.FieldName != null)
						_currentOp.FieldName = "(" + _currentOp.FieldName + " MOD " + val2.ToString() + ")";
					else
						throw new NotSupportedException("Fonction binaire MOD non supportée");
				}
				if (il.Code.Name == "and" && _stack.Count >= 1)
					throw new NotSupportedException("Fonction binaire AND non supportée");
				if (il.Code.Name == "or" && _stack.Count >= 1)
					throw new NotSupportedException("Fonction binaire OR non supportée");
			}
			else
			{
				if (il.Code.Name.StartsWith("ldc.i4"))
					_stack.Push(GetLdcI4(il));
			}
		}
		/// <summary>
		/// Acts only when at least three instructions follow. Before br, br.s or ret, comparison
		/// operators become their complement and other operators toggle negation. Otherwise
		/// negation is toggled and the operator is complemented. Example: clt.un then ldc.i4.0 ends
		/// as a plain GreaterOrEqual.
		/// </summary>
		private void CheckBranchedInversion(int ilIdx, ILInstruction nextIl)
		{
			// This code detects a specific "branched criterias inversion" :
			// the compiler may express NOT(A or B) as NOT(A) and NOT(B) by reversing the comparison operator
			if (ilIdx < mbr.instructions.Count - 3) // There must be at least 1 operands remaining + branch + 2 instructions for end of branch
			{
				if (nextIl.Code.Name == "br" || nextIl.Code.Name == "br.s" || nextIl.Code.Name == "ret")
				{
					switch (_currentOp.Operation)
					{
						case CompareMode.Equals: _currentOp.Operation = CompareMode.NotEqual; break;
						case CompareMode.Less: _currentOp.Operation = CompareMode.GreaterOrEqual; break;
						case CompareMode.LessOrEqual: _currentOp.Operation = CompareMode.Greater; break;
						case CompareMode.Greater: _currentOp.Operation = CompareMode.LessOrEqual; break;
						case CompareMode.GreaterOrEqual: _currentOp.Operation = CompareMode.Less; break;
						case CompareMode.NotEqual: _currentOp.Operation = CompareMode.Equals; break;
						default: _currentOp.IsNegated = !_currentOp.IsNegated; break;
					}
				}
				else // If branch before operation is inverted, a negated operator must be set
				{
					_currentOp.IsNegated = !_currentOp.IsNegated;
					switch (_currentOp.Operation)
					{
						case CompareMode.Equals: _currentOp.Operation = CompareMode.NotEqual; break;
						case CompareMode.Less: _currentOp.Operation = CompareMode.GreaterOrEqual; break;
						case CompareMode.LessOrEqual: _currentOp.Operation = CompareMode.Greater; break;
						case CompareMode.Greater: _currentOp.Operation = CompareMode.LessOrEqual; break;
						case CompareMode.GreaterOrEqual: _currentOp.Operation = CompareMode.Less; break;
						case CompareMode.NotEqual: _currentOp.Operation = CompareMode.Equals; break;
						default: _currentOp.IsNegated = !_currentOp.IsNegated; break;
					}
				}
			}
		}
		/// <summary>
		/// Acts only when the next two instructions are ldc.i4 with the value 0 and ceq. Example:
		/// Equals becomes NotEqual; modes such as StartsWith toggle negation instead.
		/// </summary>
		private void CheckOperatorInversion(int ilIdx, ILInstruction nextIl)
		{
			// This code detects a specific reductor inversion
			// For example a branching equivalent to : Val < 100 equals (Val<100)==False equals Not(Val<100) is hence converted Val>=100
			if (ilIdx < mbr.instructions.Count - 3) // There must be at least 1 operands remaining + branch + 2 instructions for end of branch
			{
				ILInstruction next2il = mbr.instructions[ilIdx + 2];
				if (nextIl.Code.Name.StartsWith("ldc.i4") && next2il.Code.Name == "ceq")
				{
					int val = GetLdcI4(nextIl);
					if (val == 0)
					{
						switch (_currentOp.Operation)
						{
							case CompareMode.Equals: _currentOp.Operation = CompareMode.NotEqual; break;
							case CompareMode.Less: _currentOp.Operation = CompareMode.GreaterOrEqual; break;
							case CompareMode.LessOrEqual: _currentOp.Operation = CompareMode.Greater; break;
							case CompareMode.Greater: _currentOp.Operation = CompareMode.LessOrEqual; break;
							case CompareMode.GreaterOrEqual: _currentOp.Operation = CompareMode.Less; break;
							case CompareMode.NotEqual: _currentOp.Operation = CompareMode.Equals; break;
							default: _currentOp.IsNegated = !_currentOp.IsNegated; break;
						}
					}
				}
			}
		}
		/// <summary>
		/// The operand is tried first; the short form is read as a signed byte, so 0xFF gives -1.
		/// Without an operand the digit in the opcode name is used, e.g. ldc.i4.3 gives 3, and
		/// ldc.i4.m1 gives -1.
		/// </summary>
		private static int GetLdcI4(ILInstruction il)
		{
			if (il!=null)
			{
				if (il.Operand!=null)
				{
					try
					{
						// Any boxed numeric operand converts here; a failure falls through to the
						// checks on the opcode name.
						return Convert.ToInt32(il.Operand);
					}
					catch {}
				}
				if (il!=null && il.Code.Name.IndexOf("ldc.i4.s") == 0)
				{
					return (int)(sbyte)il.Operand;
				}
				if (il!=null && il.Code.Name.IndexOf("ldc.i4.") == 0)
				{
					string s = il.Code.Name.Substring("ldc.i4.".Length).Replace("m", "-");
					int id = 0;
					// A name that does not parse yields 0.
					int.TryParse(s,out id);
					return id;
				}
			}
			return 0;
		}
		/// <summary>
		/// Uses the branch target to decide whether the test is read directly or inverted, and
		/// whether the next test joins with AND or OR. A target loading 0 keeps AND; any other
		/// target gives OR. A target that leads to further tests is resolved through the last
		/// conditional branch before it.
		/// </summary>
		private void VisitCondBranch(ILInstruction il, int ilIdx)
		{
			/* En théorie, il n'y jamais de "non". En pratique cela arrive souvent que ce soit :
			 * 
			 * - Un == inséré via ==false et ==true
			 * - Une condition booléenne inversée via ==false et ==true
			 * 
			 * L'analyse suivante gère tous ces cas pour tous les appels conditionnels (pas seulement pour ==false et ==true)
			 */
			ILInstruction destination = GetDestinationIL(il);
			if (destination == null)
				return;
			// doNot starts as the OR link; checkForFalse below says whether the test is inverted.
			bool doNot = (destination.Code.Name != "ldc.i4.0");
			bool checkForFalse;
			if (destination.Code.Name != "ldc.i4.0" && destination.Code.Name != "ldc.i4.1")
			{
				int non = 0;
				ILInstruction d = destination;
				for (int i = ilIdx + 1; i < mbr.instructions.Count; i++)
				{
					ILInstruction test = mbr.instructions[i];
					if (test.Code.FlowControl == FlowControl.Cond_Branch)
					{
						if (test.Code.Name == "brtrue" || test.Code.Name == "brtrue.s")
							non = 1;
						if (test.Code.Name == "brfalse" || test.Code.Name == "brfalse.s" || test.Code.Name.EndsWith(".un") || test.Code.Name.EndsWith(".un.s"))
							non = 0;
						d = GetDestinationIL(test);
					}
					if (test == destination)
					{
						break;
					}
				}
				// A brtrue chain is OR-linked only when its final target loads 0; the other chains
				// are OR-linked unless their final target loads 1.
				if (non==1)
					doNot = (d.Code.Name == "ldc.i4.0");
				else
					doNot = (d.Code.Name != "ldc.i4.1");
			}
			checkForFalse = doNot;
			// For brtrue, the test is inverted exactly when the target loads 0.
			if ((il.Code.Name == "brtrue" || il.Code.Name == "brtrue.s"))
				checkForFalse = (destination.Code.Name == "ldc.i4.0");
			if (_currentOp.Operation == CompareMode.NotEqual)
				checkForFalse = !checkForFalse;
			switch (il.Code.Name)
			{
				case "brfalse":
				case "brfalse.s":
				case "brtrue":
				case "brtrue.s":
					// A bare boolean test gets the value 0, which the Value setter normalizes to
					// false for bool properties. The flag is then inverted, except for a brtrue
					// with both flags false.
					if (_currentOp.Value == null && IsTypeStacked())
					{
						_currentOp.Value = 0;
						if (_currentOp.SubstituableCriteria == null)
						{
							if (il.Code.Name.StartsWith("brtrue") && doNot==false && !checkForFalse)
								checkForFalse = checkForFalse;
							else
								checkForFalse = !checkForFalse;
						}
					}
					// Substitute criteria and non-equality operators express inversion through
					// negation; Equals and NotEqual switch to each other instead.
					if (_currentOp.SubstituableCriteria != null)
						_currentOp.IsNegated = checkForFalse;
					else if (_currentOp.Operation == CompareMode.NotEqual || _currentOp.Operation == CompareMode.Equals)
						_currentOp.Operation = (checkForFalse ? CompareMode.NotEqual : CompareMode.Equals);
					else
						_currentOp.IsNegated = checkForFalse;
					break;
				case "beq":
				case "beq.s":
					_currentOp.Operation = (checkForFalse ? CompareMode.Equals : CompareMode.NotEqual);
					break;
				case "bne.un":
				case "bne.un.s":
					_currentOp.Operation = (checkForFalse ? CompareMode.NotEqual : CompareMode.Equals);
					break;
				case "ble":
				case "ble.s":
				case "bgt.un":
				case "bgt.un.s":
					// The comparison branches pick their operator from checkForFalse. Example:
					// blt.s with the flag set gives GreaterOrEqual, and bge.un.s with it set gives
					// Less; with the flag clear, both give GreaterOrEqual.
					_currentOp.Operation = (checkForFalse ? (il.Code.Name.StartsWith("bgt.un") ? CompareMode.Greater : CompareMode.LessOrEqual) : CompareMode.LessOrEqual);
					break;
				case "blt":
				case "blt.s":
				case "bge.un":
				case "bge.un.s":
					_currentOp.Operation = (checkForFalse ? (il.Code.Name.StartsWith("bge.un") ? CompareMode.Less : CompareMode.GreaterOrEqual) : CompareMode.GreaterOrEqual);
					break;
				case "bge":
				case "bge.s":
				case "blt.un":
				case "blt.un.s":
					_currentOp.Operation = (checkForFalse ? (il.Code.Name.StartsWith("blt.un") ? CompareMode.GreaterOrEqual : CompareMode.Less) : CompareMode.Less);
					break;
				case "bgt":
				case "bgt.s":
				case "ble.un":
				case "ble.un.s":
					_currentOp.Operation = (checkForFalse ? (il.Code.Name.StartsWith("ble.un") ? CompareMode.LessOrEqual : CompareMode.Greater) : CompareMode.Greater);
					break;
				case "br":
				case "br.s":
					break;
			}
			// The link is written on both sides, on the closing expression and on the fresh one,
			// because AddOperation replaces _currentOp.
			if (doNot)
				_currentOp.nextOperandIsOr = doNot;
			AddOperation();
			if (doNot)
				_currentOp.prevOperandIsOr = true;
		}

		/// <summary>
		/// Linear search for the instruction at the target offset; returns null when no instruction
		/// has that offset.
		/// </summary>
		private ILInstruction GetDestinationIL(ILInstruction il)
		{
			ILInstruction destination = null;
			foreach (ILInstruction e in mbr.instructions)
			{
				if (e.Offset == (int)il.Operand)
				{
					destination = e;
					break;
				}
			}
			return destination;
		}

		private void VisitMethod(ILInstruction il, MethodInfo mi)
		{
			if (mi == null)
			{
				// Builds the object now from the top stack values in argument order, since each
				// popped value is inserted first. Example: 2000, 1, 2 give new DateTime(2000, 1,
				// 2). If there are too few values, nothing is built.
				if (il.Code.Name == "newobj")
				{
					ConstructorInfo ci = il.Operand as ConstructorInfo;
					if (ci.GetParameters().Length <= _stack.Count)
					{
						List<object> parms = new List<object>();
						for (int i = 0; i < ci.GetParameters().Length; i++)
							parms.Insert(0, _stack.Pop());
						object val = ci.Invoke(parms.ToArray());
						_stack.Push(val);
					}
				}
				return;
			}
			// Date parts of a row column become DAY, MONTH or YEAR around the bracketed column;
			// any other instance member of DateTime throws.
			if (mi.DeclaringType == typeof(DateTime) && IsTypeStacked() && !mi.IsStatic)
			{
				if (mi.Name == "get_Day")
					_currentOp.FieldName = "DAY(" + SQLGeneration.SqlBrackettedFieldName(_dialect, _currentOp.FieldName) + ")";
				else if (mi.Name == "get_Month")
					_currentOp.FieldName = "MONTH(" + SQLGeneration.SqlBrackettedFieldName(_dialect, _currentOp.FieldName) + ")";
				else if (mi.Name == "get_Year")
					_currentOp.FieldName = "YEAR(" + SQLGeneration.SqlBrackettedFieldName(_dialect, _currentOp.FieldName) + ")";
				else
					throw new Exception("DateTime." + mi.Name + " not supported");
			}
			else
			if (mi.Name == "ToInt32" && mi.DeclaringType == typeof(Convert) && IsTypeStacked())
			{
				_currentOp.FieldName = SQLGeneration.SqlToInteger(_dialect, _currentOp.FieldName);
			}
			else
			if (mi.Name == "ToString" && IsTypeStacked())
			{
				_currentOp.FieldName = SQLGeneration.SqlToString(_dialect, _currentOp.FieldName);
			}
			else
			if (mi.Name == "get_Length" && mi.DeclaringType == typeof(string) && IsTypeStacked())
			{
				_currentOp.FieldName = SQLGeneration.SqlStringLength(_dialect, _currentOp.FieldName);
			}
			else if (mi.Name == "Substring" && _stack.Count == 2)
			{
				// The second argument is on top of the stack. Example: Substring(2, 3) pops 3 as
				// the length, then 2 as the start.
				int len = (int)_stack.Pop();
				int sta = (int)_stack.Pop();
				_currentOp.FieldName = SQLGeneration.SqlSubstring(_dialect, _currentOp.FieldName, sta, len);
			}
			else if (mi.Name == "Contains" && !IsTypeStacked() && mi.DeclaringType!=typeof(string) && _stack.Count > 0 && _stack.Peek() is IEnumerable && !(_stack.Peek() is string))
			{
				_currentOp.Operation = CompareMode.In;
			}
			else
				if (mi.Name == "IsNullOrEmpty")
					_currentOp.Operation = CompareMode.Equals;
				else if (mi.Name == "EndsWith")
					_currentOp.Operation = CompareMode.EndsWith;
				else if (mi.Name == "StartsWith")
					_currentOp.Operation = CompareMode.StartsWith;
				else if (mi.Name == "Contains")
				{
					// The called method itself may carry a custom criteria extension for the
					// current column.
					_currentOp.CheckCustomCriteriaExtension(mi, _currentOp.FieldName);
					_currentOp.Operation = CompareMode.Contains;
				}
				else if (mi.Name == "Equals")
					_currentOp.Operation = CompareMode.Equals;
				else
				if (mi.Name.IndexOf("op_") == 0)
				{
					string opName = mi.Name.Replace("op_", "");
					switch (opName)
					{
						case "Inequality":
						case "Equality":
							if (opName == "Equality")
								_currentOp.Operation = CompareMode.Equals;
							else
								_currentOp.Operation = CompareMode.NotEqual;
							// For reference types other than string, an Equals method with
							// substitution attributes names a member matching the right operand's
							// type. That member is disassembled with the stack value as its
							// target, and its where clause replaces the comparison; != negates it.
							if (mi.DeclaringType != typeof(string) && mi.DeclaringType.IsValueType==false)
							{
								MethodInfo method = mi.DeclaringType.GetMethod("Equals");
								if (method != null)
								{
									ParameterInfo[] parms = mi.GetParameters();
									if (parms.Length == 2)
									{
										MethodInfo otherMethod = null;
										foreach (SqlQuerySubstituableEqualsMethodAttribute att in (SqlQuerySubstituableEqualsMethodAttribute[]) method.GetCustomAttributes(typeof(SqlQuerySubstituableEqualsMethodAttribute),true))
										{
											if (att.Type==(parms[1].ParameterType))
											{
												otherMethod = mi.DeclaringType.GetMethod(att.Member,BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
												if (otherMethod!=null)
													break;
											}
										}
										if (otherMethod!=null)
										{
											if (_stack.Count > 0)
											{
												object o = _stack.Peek();
												PredicateDisassembler<T> r = new PredicateDisassembler<T>(otherMethod, parms[0].ParameterType, o, _dialect, _currentOp.FieldName);
												DatabaseCriteria cRecursive = new DatabaseCriteria();
												r.UpdateCriteria(cRecursive);
												_currentOp.SubstituableCriteria = cRecursive._where;
												if (opName == "Inequality")
													_currentOp.IsNegated = true;
											}
										}
									}
								}
							}
							break;
						case "GreaterThan":
							_currentOp.Operation = CompareMode.Greater;
							break;
						case "GreaterThanOrEqual":
							_currentOp.Operation = CompareMode.GreaterOrEqual;
							break;
						case "LessThan":
							_currentOp.Operation = CompareMode.Less;
							break;
						case "LessThanOrEqual":
							_currentOp.Operation = CompareMode.LessOrEqual;
							break;
						case "Increment":
							break;
						// Other operators are evaluated now from the stack values, and the result
						// is pushed as a constant. Example: a DateTime minus a TimeSpan becomes
						// one value.
						default:
							if (mi!=null && mi.DeclaringType!=_type)
							{
								// mise à jour en fonction d'un opérateur et d'une constante
								List<object> parms = new List<object>();
								for (int i = 0; i < mi.GetParameters().Length; i++)
									parms.Insert(0, _stack.Pop());
								if (mi.IsStatic)
								{
									object val = mi.Invoke(null, parms.ToArray());
									_stack.Push(val);
								}
							}
							break;
					}
				}
				else if (mi.DeclaringType==_type && IsTypeStacked())
				{
					// Methode appelée pour appliquer un filtre de type SqlCriteriaFunction
					string name = mi.Name.Replace("get_", "");
					PropertyInfo pi = _type.GetProperty(name);
					if (pi != null)
					{
						SqlQuerySubstituableValueAttribute[] subVal = (SqlQuerySubstituableValueAttribute[])pi.GetCustomAttributes(typeof(SqlQuerySubstituableValueAttribute), false);
						SqlQuerySubstituableContentAttribute[] subCont = (SqlQuerySubstituableContentAttribute[])pi.GetCustomAttributes(typeof(SqlQuerySubstituableContentAttribute), false);
						if (subVal.Length>0)
						{
							PredicateDisassembler<T> r3 = new PredicateDisassembler<T>(mi, _type, _type, _dialect, null);
							DatabaseCriteria cRecursive3 = new DatabaseCriteria();
							r3.UpdateCriteria(cRecursive3);
							FieldValueCriteria cr = cRecursive3._where as FieldValueCriteria;
							if (cr != null)
							{
								_currentOp.FieldMethod = null;
								_currentOp.FieldName = cr.Field;
								_currentOp.CheckCustomCriteriaExtension(mi, cr.Field);
							}
						}
						else if (subCont.Length>0)
						{
							PredicateDisassembler<T> r3 = new PredicateDisassembler<T>(mi, _type, _type, _dialect, null);
							DatabaseCriteria cRecursive3 = new DatabaseCriteria();
							r3.UpdateCriteria(cRecursive3);
							_currentOp.SubstituableCriteria = cRecursive3._where;
						}
						else
						{
							if (typeof(T) == _type)
							{
								_currentOp.FieldMethod = mi;
								if (_currentOp.FieldMethod == null && mi!=null)
									_isComplete = false;
							}
						}
						if (_stack.Count > 0)
							_stack.Pop();
					}
					else
						throw new Exception("Methode inconnue " + name);
				}
				else if (_stack.Count>0)
				{
					object val = null;
					List<object> parms = new List<object>();
					for (int i = 0; i < mi.GetParameters().Length; i++)
						parms.Insert(0, _stack.Pop());
					if (mi.IsStatic)
						// Appel d'une methode statique
						val = mi.Invoke(null, parms.ToArray());
					else
						// Appel de methode d'instane sur l'object de l'utilisateur
						if (IsTypeStacked())
					{
						if (_target == null)
						{
							if (mi.DeclaringType == typeof(string) && IsTypeStacked())
								throw new Exception("Unsupported String function : " + mi.Name);
							bool propertyOverriden = CheckChildProperty(mi);
							// Appel de la methode d'une property du TYPE
							if (propertyOverriden)
								return;
							_currentOp.FieldName = null;
							val = null;
							if (mi.ReturnType == _type)
								return;
							_isComplete = false;
						}
						else
						{
							// Appel de la methode d'une property ou d'une methode du TYPE sur la variable de l'utilisateur
							if (!CheckChildProperty(mi))
								val = mi.Invoke(_target, parms.ToArray());
						}
					}
					else
					{
						// Appel de la methode d'une property d'objet du TYPE
						if (!string.IsNullOrEmpty(_currentOp.FieldName) && typeof(T) != _type)
							val = _stack.Pop();
						else
						{
							object o = _stack.Peek();
							if (o != null)
								val = mi.Invoke(o, parms.ToArray());
						}
					}
					_stack.Push(val);
				}
		}

		/// <summary>
		/// Handles a property of a property: when the current getter returns the type that declares
		/// mi, the names of both backing fields, joined as a.b, are looked up as a column. A match
		/// replaces the current column and returns true.
		/// </summary>
		private bool CheckChildProperty(MethodInfo mi)
		{
			bool result = false;
			if (_currentOp.FieldMethod != null && _currentOp.FieldMethod.ReturnType == mi.DeclaringType)
			{
				FieldInfo fi1 = DatabaseCriteria.GetMethodFieldInfo(_currentOp.FieldMethod, _currentOp.FieldMethod.DeclaringType);
				FieldInfo fi2 = DatabaseCriteria.GetMethodFieldInfo(mi, mi.DeclaringType);
				if (fi1 != null && fi2 != null)
				{
					string bind = fi1.Name + "." + fi2.Name;
					string newFieldName = Mapping.GetFieldBinding(_type, bind);
					if (!string.IsNullOrEmpty(newFieldName))
					{
						PropertyInfo pi = mi.DeclaringType.GetProperty(mi.Name.Replace("get_", ""));
						if (pi != null)
						{
							SqlQuerySubstituableContentAttribute[] subVal2 = (SqlQuerySubstituableContentAttribute[])pi.GetCustomAttributes(typeof(SqlQuerySubstituableContentAttribute), false);
							if (subVal2.Length > 0)
							{
								PredicateDisassembler<T> r4 = new PredicateDisassembler<T>(mi, mi.DeclaringType, _type, _dialect, newFieldName);
								DatabaseCriteria cRecursive4 = new DatabaseCriteria();
								r4.UpdateCriteria(cRecursive4);
								_currentOp.SubstituableCriteria = cRecursive4._where;
							}
						}
						_currentOp.CheckCustomCriteriaExtension(mi, newFieldName);
						// Set before clearing FieldMethod, because that setter leaves
						// _sourceMethod unchanged on null; value normalization then follows the
						// child property's type.
						_currentOp._sourceMethod = mi;
						_currentOp.FieldMethod = null;
						_currentOp.FieldName = newFieldName;
						result = true;
					}
				}
			}
			return result;
		}

		public string UpdateCriteria(DatabaseCriteria _criteria)
		{
			/*
			 * Met la liste des opérations LINQ en critère
			 * - Opérateurs && et || : on lie les deux derniers éléments en AND ou OR entre eux à chaque niveau
			 * - Le substituable criteria renvoie un sous critère (utilisé par exemple dans le typeCategory)
			 * - La négation d'opération (et non de l'opérateur) par NOT
			 * Résolution des couples de parenthèses ouvrant/fermant
			 */

			ICriteria current = null;

			// Stack of open parenthesis groups, innermost at index 0. Empty LogicalCriteria
			// placeholders stand for groups whose operands are still missing.
			List<ICriteria> blocList = new List<ICriteria>();
			// Links each criteria to the expression whose prevOperandIsOr decides the operator
			// used when a group closes.
			Dictionary<ICriteria, ILExpression> relations = new Dictionary<ICriteria, ILExpression>();

			foreach (ILExpression op in _ops)
			{
				ICriteria q = ((op.SubstituableCriteria != null) ? op.SubstituableCriteria : Criteria.Compare(op.FieldName, op.Value, op.Operation));
				if (op.IsNegated)
					q = Criteria.Not(q);

				if (current == null)
				{
					if (op.StartParenthesis == 0)
					{
						current = q;
						blocList.Insert(0, q);
						relations.Add(q, op);
					}
					else
					{
						// Opens StartParenthesis minus one placeholders, then q as the innermost
						// group. Example: a count of 3 leaves q, placeholder, placeholder.
						int openPar = op.StartParenthesis;
						while (openPar>0)
						{
							if (openPar==1)
							{
								blocList.Insert(0, q);
								relations.Add(q, op);
								current = q;
							}
							else
							{
								LogicalCriteria lc = new LogicalCriteria(null, null, op.prevOperandIsOr ? LogicalOperation.Or : LogicalOperation.And);
								blocList.Insert(0,lc);
								relations.Add(lc, op);
							}
							openPar--;
						}
					}
				}
				else
				{
					int openPar = op.StartParenthesis;
					while (openPar > 0)
					{
						if (openPar == 1)
						{
							blocList.Insert(0, q);
							relations.Add(q, op);
							current = q;
						}
						else
						{
							LogicalCriteria lc = new LogicalCriteria(null, null, op.prevOperandIsOr ? LogicalOperation.Or : LogicalOperation.And);
							blocList.Insert(0, lc);
							relations.Add(lc, op);
						}
						openPar--;
					}
					// q is combined into the current group only when it did not open a group of
					// its own.
					if (current != q)
					{
						ICriteria old = current;
						LogicalCriteria lc1 = current as LogicalCriteria;
						// Cas ou l'on a un ET ou Ou entre tout parenthèse ouvrante
						if (lc1 != null && lc1.Right == null)
						{
							lc1.Right = q;
							lc1.Operation = op.prevOperandIsOr ? LogicalOperation.Or : LogicalOperation.And;
						}
						else
						{
							// Uses the identity that NOT a OR NOT b equals NOT (a AND b).
							if (current is NotCriteria && q is NotCriteria && op.prevOperandIsOr)
								current = Criteria.Not(Criteria.And((current as NotCriteria).Criteria, (q as NotCriteria).Criteria));
							else
								current = new LogicalCriteria(current, q, op.prevOperandIsOr ? LogicalOperation.Or : LogicalOperation.And);
						}
						if (blocList.Count == 0)
							blocList.Add(current);
						else
							blocList[0] = current;
						// The new node takes over the old node's relation, so it can still be
						// looked up when its group closes.
						if (relations.ContainsKey(old) && !relations.ContainsKey(current))
						{
							relations.Add(current, relations[old]);
						}
					}

					int closePar = op.EndParenthesis;
					while (closePar > 0)
					{
						// Each closing parenthesis attaches the innermost group to the one below
						// it, filling an empty Left or Right first; the outermost group is never
						// removed.
						if (blocList.Count > 1)
						{
							ICriteria c = blocList[0];
							ILExpression cBloc = relations[c];
							blocList.RemoveAt(0);
							if (blocList.Count > 0)
							{
								current = blocList[0];
								LogicalCriteria currentLBloc = current as LogicalCriteria;
								if (currentLBloc != null && currentLBloc.Left == null)
									currentLBloc.Left = c;
								else if (currentLBloc != null && currentLBloc.Right == null)
								{
									if (c is LogicalCriteria && (c as LogicalCriteria).Right==null)
										currentLBloc.Right = (c as LogicalCriteria).Left;
									else
										currentLBloc.Right = c;
									currentLBloc.Operation = (relations[c].prevOperandIsOr == false ? LogicalOperation.And : LogicalOperation.Or);
								}
								else
								{
									// A placeholder holding only Left becomes the parent, with the
									// current criteria on its left.
									if (c is LogicalCriteria && (c as LogicalCriteria).Left!=null && (c as LogicalCriteria).Right==null)
									{
										(c as LogicalCriteria).Right = (c as LogicalCriteria).Left;
										(c as LogicalCriteria).Left = current;
										current = (c as LogicalCriteria);
										blocList[0] = current;
									}
									else
									{
										ICriteria old = current;
										current = new LogicalCriteria(current, c, cBloc.prevOperandIsOr == false ? LogicalOperation.And : LogicalOperation.Or);
										relations.Add(current, relations[old]);
										blocList[0] = current;
									}
								}
							}
						}

						closePar--;
					}
				}
			}

			if (blocList.Count == 0)
				_criteria.Where(current);
			else
				_criteria.Where(blocList[0]);
			return ((ISqlConvertible)_criteria).ToSqlString(_dialect, null);
		}

		/// <summary>
		/// A valid expression takes its value from the stack top without popping it. It is never
		/// OR-linked when first, and it is stamped with the current offset. The stack is always
		/// cleared and a fresh expression started, so invalid expressions and leftover values are
		/// discarded.
		/// </summary>
		private void AddOperation()
		{
			if (_currentOp.IsValid())
			{
				if (_stack.Count>0)
					_currentOp.Value = _stack.Peek();
				if (_ops.Count==0)
					_currentOp.prevOperandIsOr=false;
				_currentOp.operationOffset = _ilOffset;
				_currentOp.isFirstExpression = _ops.Count == 0;
				_ops.Add(_currentOp);
			}
			_stack.Clear();
			_currentOp = new ILExpression(this);
		}
	}
}
