/*
 * Marks WPF input controls whose bindings point at invalid or imported data by painting the Border
 * that directly wraps each control and attaching tooltips. Validate finds the bound controls under
 * a root, runs attribute-based validators on the objects behind them, and matches each result back
 * to a control by property name and owning object. It then sets the IState of list items and
 * colors the labels in tab headers. A separate reflection walk, CheckInvalidChars, looks for
 * disallowed characters in string properties across an object graph. Both graph walks keep a
 * reference-identity visited set so that cycles end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Ralbenex.Common.Tools.Wpf;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;

namespace ZalsaRen.Common.Validation
{
	/// <summary>
	/// A control is only highlighted when its direct visual parent is a Border; a control without
	/// one is still validated but gets no color.
	/// </summary>
	public static class ValidationHelper
	{
		#region ImportNotification

		/// <summary>
		/// Resets every bound control's wrapping Border to transparent and drops its tooltip, for
		/// example before a new import is shown.
		/// </summary>
		public static void InitImportNotification(DependencyObject dependencyObject)
		{
			var childrenDictionary = dependencyObject.GetBindedChildrenDictionary();

			InitBorders(childrenDictionary);
		}

		/// <summary>
		/// A null property list does nothing. Only controls whose full binding path, such as
		/// "Client.Nom", appears in bindedProperties are touched, so other borders keep their
		/// current color.
		/// </summary>
		public static void SetImportNotification(DependencyObject dependencyObject, List<string> bindedProperties, string importedDocument)
		{
			if (bindedProperties == null) return;

			var childrenDictionary = dependencyObject.GetBindedChildrenDictionary();
			// The match uses the full binding path, unlike Validate, which matches on the last
			// segment only.
			var childrenDictionaryForNotification = childrenDictionary.Where(o => bindedProperties.Contains(o.Value.ParentBinding.Path.Path)).ToDictionary(o => o.Key, o => o.Value);

			var brush = (SolidColorBrush)(dependencyObject as FrameworkElement).TryFindResource("NotificationBrush");

			InitBorders(childrenDictionaryForNotification);

			foreach (var child in childrenDictionaryForNotification)
			{
				var border = VisualTreeHelper.GetParent(child.Key) as Border;
				if (border != null)
				{
					border.BorderBrush = brush;
					var filename = Path.GetFileNameWithoutExtension(importedDocument);
					var tooltip = new ToolTip() { Content = string.Format("Le contenu de ce champ a été modifié par l'import du document {0}", filename) };
					// The tooltip goes on the control itself, not on the border. InitBorders
					// clears only border tooltips, so this tooltip stays after a later reset.
					ToolTipService.SetToolTip(child.Key, tooltip);
				}
			}
		}

		#endregion

		#region Methodes d'extension sur DependencyObject

		/// <summary>
		/// Valide les proprietes et "styles" du uielement
		/// </summary>
		public static List<ValidationResult> Validate(this DependencyObject dependencyObject, string ruleset, bool setStateToValidated)
		{
			// Calls the main overload with no extra objects.
			return Validate(dependencyObject, ruleset, null, setStateToValidated);
		}

		/// <summary>
		/// Returns the deduplicated validation results, or an empty list when setStateToValidated
		/// is true; in that case controls and list items are reset to the valid look.
		/// </summary>
		public static List<ValidationResult> Validate(this DependencyObject dependencyObject, string ruleset, IEnumerable<object> optionalBindedObjects, bool setStateToValidated)
		{
			var childrenDictionary = dependencyObject.GetBindedChildrenDictionary();

			// Each distinct data object behind a binding is validated once, even when several
			// controls bind to it.
			var bindedObjects = childrenDictionary.Select(o => o.Value.DataItem).Distinct().ToList();
			if (optionalBindedObjects != null)
				bindedObjects.AddRange(optionalBindedObjects);

			// A ListCollectionView is swapped for its current item, so validation runs on the
			// selected element and not on the view; a view with no current item adds nothing.
			var listViewBindedObjects = bindedObjects.OfType<ListCollectionView>().ToList();
			foreach (var listView in listViewBindedObjects)
			{
				bindedObjects.Remove(listView);
				if (listView.CurrentItem != null)
					bindedObjects.Add(listView.CurrentItem);
			}

			//recherche erreurs globales
			var erreurs = bindedObjects.SelectMany(bindedObject => ValidationFactory.CreateValidatorFromAttributes(bindedObject.GetType(), ruleset).Validate(bindedObject),
																						 (bindedObject, validationResult) => validationResult).Distinct(new ValidationResultComparer()).ToList();

			// Joins each control to the results whose Key equals the last segment of its binding
			// path, then keeps a pair only if the control has a Border parent and the result
			// Target is the object that owns that segment. For example, a TextBox bound to
			// "Adresse.Ville" matches a result with Key "Ville" only when its Target is the
			// DataItem's Adresse object.
			var bindedChildren = childrenDictionary.Join(erreurs, c => c.Value.ParentBinding.Path.Path.Split('.').Last(), v => v.Key, (c, v) => new { c, v })
												   .Select(c => new { c, border = VisualTreeHelper.GetParent(c.c.Key) as Border })
												   .Select(c => new { c, PropertyName = c.c.c.Value.ParentBinding.Path.Path.Split('.').Last() })
												   .Select(c => new { c, o = GetObjectFromBindingPath(c.c.c.c.Value.DataItem, c.c.c.c.Value.ParentBinding.Path.Path) })
												   .Where(c => c.c.c.border != null && c.o == c.c.c.c.v.Target)
												   .Select(c => new
																   {
																	   PropertyName = c.c.PropertyName,
																	   DepObj = c.c.c.c.c.Key,
																	   border = c.c.c.border,
																	   v = c.c.c.c.v
																   });


			var bindedChildrenGroupedByPropertyName = bindedChildren.OrderBy(o => o.PropertyName).ToList();

			// The brushes stay null when the root is not a FrameworkElement, so a highlighted
			// border then gets a null brush.
			var errorBrush = (SolidColorBrush) null;
			var warningBrush = (SolidColorBrush) null;
			var defaultForeground = new SolidColorBrush(SystemColors.ControlTextColor);
			
			if(dependencyObject is FrameworkElement)
			{
				errorBrush = (SolidColorBrush) (dependencyObject as FrameworkElement).TryFindResource("ErrorBrush");
				warningBrush = (SolidColorBrush)(dependencyObject as FrameworkElement).TryFindResource("WarningBrush");
			}

			// Borders are cleared before painting, so a control that was invalid on the last run
			// and is valid now loses its color.
			InitBorders(childrenDictionary);
			if (!setStateToValidated)
			{
				// Results are grouped per border: any error wins over warnings, and the tooltip
				// shows the message of the first error, or of the first warning when there is no
				// error.
				foreach (var child in bindedChildrenGroupedByPropertyName.GroupBy(o => o.border))
				{
					string message = null;
					if (child.Any(o => o.v.Category == ValidationCategory.Error))
					{
						child.Key.BorderBrush = errorBrush;
						message = child.First(o => o.v.Category == ValidationCategory.Error).v.Message;
					}
					else if (child.Any(o => o.v.Category == ValidationCategory.Warning))
					{
						child.Key.BorderBrush = warningBrush;
						message = child.First(o => o.v.Category == ValidationCategory.Warning).v.Message;
					}

					if (message != null)
					{
						var tooltip = new ToolTip() { Content = message };
						ToolTipService.SetToolTip(child.Key, tooltip);
					}
				}
			}

			var listBoxItems = Ralbenex.Common.Tools.Wpf.WpfHelper.GetChildDependencyObjects(dependencyObject).OfType<ListBoxItem>().ToList();

			foreach (var listBoxItem in listBoxItems)
			{
				var dataObj = listBoxItem.DataContext;

				// A result belongs to an item when its Target is the item's DataContext or can be
				// reached from it through fields.
				var erreursFiltrees = erreurs.Where(o => IsReferencePropertyOfObject(dataObj, o.Target)).ToList();

				// The item states are written before the tab loop below, because that loop reads
				// them to color the tab labels.
				if (dataObj is IState)
				{
					if (setStateToValidated)
					{
						(dataObj as IState).State = ErrorState.Valide;
					}
					else
					{
						(dataObj as IState).State = GetErrorStateFromValidationResults(erreursFiltrees);
					}
				}
			}

			var tabs = Ralbenex.Common.Tools.Wpf.WpfHelper.GetChildDependencyObjects(dependencyObject).OfType<TabItem>().ToList();
			foreach (var tab in tabs)
			{

                if (!(tab.Content is DependencyObject))
                {
                    continue;
                }
				// Everything under the tab content is collected, so a tab turns red or orange for
				// an error anywhere inside it, including an invalid list item.
				var descendantsDependencyObjects = Ralbenex.Common.Tools.Wpf.WpfHelper.GetChildDependencyObjects(tab.Content as DependencyObject).ToList();
				var descendantsBindedChildren = descendantsDependencyObjects.Join(bindedChildrenGroupedByPropertyName, c => c, i => i.DepObj, (c, i) => new {c, i});
				// Starts from the system text color so that a tab without findings, or any tab
				// after a reset, goes back to the default.
				var labelColor = defaultForeground;
				if (!setStateToValidated)
				{
					if (descendantsBindedChildren.Where(o => o.i.v.Category == ValidationCategory.Error).Any() || descendantsDependencyObjects.OfType<ListBoxItem>().Select(o => o.DataContext).OfType<IState>().ToList().Exists(o => o.State == ErrorState.Invalide))
						labelColor = errorBrush;
					else if (descendantsBindedChildren.Where(o => o.i.v.Category == ValidationCategory.Warning).Any() || descendantsDependencyObjects.OfType<ListBoxItem>().Select(o => o.DataContext).OfType<IState>().ToList().Exists(o => o.State == ErrorState.Warning))
						labelColor = warningBrush;
				}
                // Only labels placed directly in a DockPanel header are recolored; any other
                // header shape is left alone.
                if (tab.Header == null)
                {
                    continue;
                }
                if (!(tab.Header is DockPanel))
                {
                    continue;
                }
                DockPanel dockPanelH = tab.Header as DockPanel;
                if (dockPanelH == null)
                {
                    continue;
                }
                foreach (var labelH in dockPanelH.Children.OfType<Label>())
                {
                    labelH.Foreground = labelColor;
                }
            }

            // Controls have already been reset above, so the caller sees no results in validated
            // mode.
            if (setStateToValidated)
				erreurs.Clear();

			return erreurs;
		}

		/// <summary>
		/// One transparent brush instance is shared by all reset borders.
		/// </summary>
		private static void InitBorders(Dictionary<DependencyObject, BindingExpression> childrenDictionary)
		{
			var brush = new SolidColorBrush(Colors.Transparent);
			foreach (var border in childrenDictionary.Select(o => VisualTreeHelper.GetParent(o.Key)).OfType<Border>())
			{
				border.BorderBrush = brush;
				border.ToolTip = null;
			}
		}

		#endregion

		/// <summary>
		/// Adds one "Caractère invalide" result per string property for which the check fires; a
		/// null object adds nothing.
		/// </summary>
		public static void CheckInvalidChars(object objToValidate, ValidationResults results)
		{
			if (objToValidate == null) return;
			CheckProperties(objToValidate, results);
		}
		private static void CheckProperties(object obj, ValidationResults results)
		{
			// The visited set compares by reference, so objects that override Equals are still
			// each visited once, and cycles in the graph end.
			CheckProperties(obj, results, new HashSet<object>(new ReferenceComparer()));
		}

		/// <summary>
		/// Walks public instance properties. Read-write strings are checked, collections other than
		/// string[] are entered item by item, and other non-simple values are walked recursively.
		/// An exception on one property is swallowed and the walk goes on with the next.
		/// </summary>
		private static void CheckProperties(object obj, ValidationResults results, HashSet<object> visited)
		{
			if (obj == null)
				return;
			if (!visited.Add(obj))
				return;
			try
			{
				Type type = obj.GetType();
				PropertyInfo[] props = type.GetProperties();
				foreach (PropertyInfo prop in props)
				{
					try
					{
						if (IsSimpleType(prop.PropertyType))
						{
							// Among simple types only string implements IEnumerable, so this
							// branch is only reached for string properties.
							if (typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType))
							{
								if ((prop.PropertyType == typeof(System.String) && prop.CanWrite && prop.CanRead))
								{
									try
									{
										string value = (string)prop.GetValue(obj, null);
										if (!string.IsNullOrEmpty(value))
										{
											// Matches any character outside tab, line feed,
											// carriage return and the ranges listed, a high
											// surrogate not followed by a low one, or a low
											// surrogate not preceded by a high one.
											string schema = @"[^\x09\x0A\x0D\x20-\uD7FF\uD800-\uDFFF\uE000-\uFFFD]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]";
											// The result is recorded when RegexFilter returns a
											// non-empty string for this pattern.
											if (!string.IsNullOrEmpty(value.RegexFilter(schema)))
											{
												results.AddResult(new ValidationResult("Caractère invalide", obj, prop.Name, null, null));
											}
										}
									}
									catch { }
								}
							}
						}
						else if (typeof(System.Collections.IEnumerable).IsAssignableFrom(prop.PropertyType))
						{
							if (!(prop.PropertyType == typeof(String[])))
							{
								try
								{
									object value = prop.GetValue(obj, null);
									IEnumerable enumerable = (IEnumerable)value;
									foreach (object child in enumerable)
										CheckProperties(child, results, visited);
								}
								catch { }
							}
						}
						else
						{
							object value = prop.GetValue(obj, null);
							CheckProperties(value, results, visited);
						}

					}
					catch { }
				}
			}
			catch { }
		}

		/// <summary>
		/// Identity comparer for the visited sets: RuntimeHelpers.GetHashCode ignores any
		/// overridden GetHashCode.
		/// </summary>
		private sealed class ReferenceComparer : IEqualityComparer<object>
		{
			bool IEqualityComparer<object>.Equals(object x, object y) { return ReferenceEquals(x, y); }
			int IEqualityComparer<object>.GetHashCode(object obj) { return RuntimeHelpers.GetHashCode(obj); }
		}

		/// <summary>
		/// Value types, primitives and the listed types such as string count as simple, so they are
		/// not walked into.
		/// </summary>
		static bool IsSimpleType(Type type)
		{
			return type.IsValueType || type.IsPrimitive ||
					 new[] { typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid) }.Contains(type) ||
			Convert.GetTypeCode(type) != TypeCode.Object;
		}

		/// <summary>
		/// Permet d'obtenir le libellé associé à la propriété de l'objet, à partir de l'attribut Libelle placé sur cette propriété.
		/// </summary>
		/// <param name="obj">Objet contenent la propriété</param>
		/// <param name="prop">Propriété dont on cherche le libéllé</param>
		public static string GetLibelle(object obj, object prop)
		{
			// Returns an empty string when prop is null or names no public property, and null when
			// the property has no LibelleAttribute.
			if (prop == null) return string.Empty;
			var pi = obj.GetType().GetProperty(prop.ToString());
			if (pi == null) return string.Empty;
			var la = pi.GetCustomAttributes(typeof(LibelleAttribute), false).OfType<LibelleAttribute>().FirstOrDefault();
			if (la != null) return la.Libelle;
			return null;
		}

		#region Methodes privees

		/// <summary>
		/// Recupere les DependencyObjects qui sont binded dans l'objet
		/// </summary>
		/// <returns>Dictionnaire des DependencyObjects binded et leur BindingExpression respectif'</returns>
		private static Dictionary<DependencyObject, BindingExpression> GetBindedChildrenDictionary(this DependencyObject dependencyObject)
		{
			// Maps each bound control under the root to its binding expression. A control is kept
			// only when its data item is not null and implements INotifyPropertyChanged.
			var bindedChildren = new Dictionary<DependencyObject, BindingExpression>();

			var children = WpfHelper.GetChildDependencyObjects(dependencyObject).ToList();

			foreach (var child in children)
			{
				if (child is FrameworkElement)
				{
					var frameworkElement = child as FrameworkElement;
					if (frameworkElement == null)
					{
                        continue;
					}
					var bindedExpression = frameworkElement.GetBindingExpression();
					if (bindedExpression != null)
					{
						if (bindedExpression.DataItem == null)
						{
                            continue;
						}
						if (!(bindedExpression.DataItem is INotifyPropertyChanged))
						{
							continue;
						}
						// A control that appears twice in the child list keeps its first
						// expression.
						if (!bindedChildren.ContainsKey(child))
							bindedChildren.Add(child, bindedExpression);
					}
				}
			}

			return bindedChildren;
		}

		/// <summary>
		/// Check if the object owns the reference, or if the reference is a sub object of the specified object
		/// </summary>
		private static bool IsReferencePropertyOfObject(object obj, object reference)
		{
			return IsReferencePropertyOfObject(obj, reference, new HashSet<object>(new ReferenceComparer()));
		}

		/// <summary>
		/// Searches recursively: a collection is searched item by item, and any other object
		/// through all its instance fields, public or not. String and value-type fields are
		/// skipped, and so are field values that have no public parameterless constructor.
		/// </summary>
		private static bool IsReferencePropertyOfObject(object obj, object reference, HashSet<object> visited)
		{
			if (obj == null || reference == null) return false;
			if (obj == reference) return true;
			// An object already seen returns false, which stops cycles such as parent and child
			// referring to each other.
			if (!visited.Add(obj)) return false;

			//recherche recursive
			if (obj is IEnumerable)
			{
				var list = obj as IEnumerable;
				if (list != null)
				{
					foreach (var item in list)
						if (IsReferencePropertyOfObject(item, reference, visited)) return true;
				}
			}
			else
			{
				var fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				foreach (var field in fields)
				{
					if (field.FieldType.IsValueType || field.FieldType == typeof(String))
					{
						// Ce sont des types élémentaires, pas besoin d'aller vérifier leurs propriétés non plus.
						continue;
					}
					var value = field.GetValue(obj);
					if (value == null)
					{
						// On ne peut pas vérifier les propriétés. On passe au suivant.
						continue;
					}
					var defaultConstructor = value.GetType().GetConstructor(Type.EmptyTypes); //verify that the value has default constructor => not a UIElement
					if (defaultConstructor == null)
					{
						// On ne peut pas vérifier les propriétés. On passe au suivant.
						continue;
					}
					if (IsReferencePropertyOfObject(value, reference, visited)) return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For "Client.Adresse.Ville" it reads Client and then Adresse and returns the Adresse
		/// object. It returns null when a segment names no property or an intermediate value is
		/// null.
		/// </summary>
		private static object GetObjectFromBindingPath(object obj, string bindingPath)
		{
			if (string.IsNullOrEmpty(bindingPath)) return obj;

			// A view is replaced by its current item, matching what Validate did to the list of
			// objects it validated.
			if (obj is ListCollectionView)
			{
				obj = (obj as ListCollectionView).CurrentItem;
			}

			var bindingPaths = bindingPath.Split('.');

			var bindingPathsCount = bindingPaths.Count() - 1;
			if (bindingPathsCount == 0) return obj; //on ne veut pas remonter dans l'objet, on veut l'objet lui-même

			// Resolves every path segment but the last, so the returned object is the direct
			// owner of the last segment.
			var properties = obj.GetType().GetProperties();
			foreach (string currentPath in bindingPaths.Take(bindingPathsCount))
			{
				if (obj == null) return null;
				var propInfo = obj.GetType().GetProperties().FirstOrDefault(p => p.Name == currentPath);
				if (propInfo == null) return null;
				obj = propInfo.GetValue(obj, null);
			}
			return obj;
		}

		/// <summary>
		/// Checks exactly one property per known control type, taken in this order. A control of
		/// any other type yields null and is ignored by validation.
		/// </summary>
		private static BindingExpression GetBindingExpression(this FrameworkElement frameworkElement)
		{
			DependencyProperty prop = null;

			if (frameworkElement is TextBox)
				prop = TextBox.TextProperty;
			else if (frameworkElement is DatePicker)
				prop = DatePicker.TextProperty;
			else if (frameworkElement is CheckBox)
				prop = CheckBox.IsCheckedProperty;
			else if (frameworkElement is ComboBox)
				prop = ComboBox.SelectedValueProperty;
			else if (frameworkElement is ListBox)
				prop = ListBox.ItemsSourceProperty;
			else if (frameworkElement is TextBlock)
				prop = TextBlock.TextProperty;

			if (prop == null) return null;

			var result = frameworkElement.GetBindingExpression(prop);
			// A ComboBox bound only through Text, for example an editable one, is still found.
			if (result == null && frameworkElement is ComboBox)
				result = frameworkElement.GetBindingExpression(ComboBox.TextProperty);
			if (result != null) return result;

			return null;
		}

		/// <summary>
		/// Recupère les DependencyProperty d'un DependencyObject
		/// </summary>
		/// <param name="dependencyObject">dependencyObject dont on veut recuperer les DependencyProperty</param>
		public static IEnumerable<DependencyProperty> GetDependencyProperties(this DependencyObject dependencyObject)
		{
			// Without FlattenHierarchy, only the static DependencyProperty fields declared on the
			// runtime type itself are returned, not those of its base classes.
			var fields = dependencyObject.GetType().GetFields(BindingFlags.Static | BindingFlags.Public).Where(o => o.FieldType == typeof(DependencyProperty)).ToList();
			foreach (var field in fields)
				yield return field.GetValue(dependencyObject) as DependencyProperty;
		}
		#endregion

		#region Gestion du State

		/// <summary>
		/// An empty list gives Valide. Any error gives Invalide even when warnings are present.
		/// Results that are neither errors nor warnings also give Valide.
		/// </summary>
		public static ErrorState GetErrorStateFromValidationResults(List<ValidationResult> erreurs)
		{
			if (!erreurs.Any()) return ErrorState.Valide;
			if (erreurs.Exists(o => o.Category == ValidationCategory.Error)) return ErrorState.Invalide;
			if (erreurs.Exists(o => o.Category == ValidationCategory.Warning)) return ErrorState.Warning;
			return ErrorState.Valide;
		}

		#endregion
	}
}
