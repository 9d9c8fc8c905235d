/*
 * Implements a spreadsheet function that reads one cell from another workbook, given a source key,
 * a sheet name and a cell address as text. Evaluate checks the three arguments and resolves the
 * key to a workbook through a static dictionary shared by all instances. On a miss, it asks the
 * Localizer for the source and loads that file into a new Workbook. It then turns the cell's value
 * into a ParameterValue. ClearCache empties the dictionary so that later evaluations load their
 * files again.
 */
using DevExpress.Spreadsheet;
using DevExpress.Spreadsheet.Functions;
using System;
using System.Collections.Generic;


namespace App
{
	public sealed class ExternalCellFunction : ICustomFunction, IFunction
	{
		/// <summary>
		/// Three required value parameters, set once in the constructor and handed out as the same
		/// array by Parameters.
		/// </summary>
		protected readonly ParameterInfo[] ParameterInfos;

		/// <summary>
		/// Taken from the static FunctionName, so GetName returns the same name whatever culture is
		/// passed.
		/// </summary>
		protected readonly string LocalizedName = FunctionName;

		public ExternalCellFunction()
		{
			ParameterInfo[] parameters = new ParameterInfo[3];
			parameters[0] = new ParameterInfo(ParameterType.Value, ParameterAttributes.Required);
			parameters[1] = new ParameterInfo(ParameterType.Value, ParameterAttributes.Required);
			parameters[2] = new ParameterInfo(ParameterType.Value, ParameterAttributes.Required);
			ParameterInfos = parameters;
		}

		private static readonly string functionName = ResourceStrings.GetString(8205);

		/// <summary>
		/// Keyed by source key and guarded by locking on the dictionary itself; a loaded workbook
		/// stays here until ClearCache, so edits to its file are not seen before then.
		/// </summary>
		private static Dictionary<string, Workbook> cache = new Dictionary<string, Workbook>();

		private static Localizer Manager
		{
			get
			{
				return Localizer.Instance;
			}
		}

		private static string GetText(string key)
		{
			return Localizer.Resources.GetString(key);
		}

		public static string FunctionName
		{
			get
			{
				return functionName;
			}
		}

		public string Name
		{
			get
			{
				return LocalizedName;
			}
		}

		public string GetName(global::System.Globalization.CultureInfo culture)
		{
			return LocalizedName;
		}

		public ParameterType ReturnType
		{
			get
			{
				return ParameterType.Value;
			}
		}

		public ParameterInfo[] Parameters
		{
			get
			{
				return ParameterInfos;
			}
		}

		public bool Volatile
		{
			get
			{
				return false;
			}
		}

		public static void ClearCache()
		{
			lock (cache)
			{
				cache.Clear();
			}
		}

		public ParameterValue Evaluate(IList<ParameterValue> parameters, EvaluationContext context)
		{
			string sourceKey;
			string sheetName;
			string cellAddress;
			// Short-circuiting means each name is assigned only after the earlier checks pass; any
			// missing, non-text or empty argument gives the invalid-value error.
			if (parameters.Count < 3 || !parameters[0].IsText || string.IsNullOrEmpty(sourceKey = parameters[0].TextValue) || !parameters[1].IsText || string.IsNullOrEmpty(sheetName = parameters[1].TextValue) || !parameters[2].IsText || string.IsNullOrEmpty(cellAddress = parameters[2].TextValue))
			{
				return ParameterValue.ErrorInvalidValueInFunction;
			}
			Workbook workbook = null;
			// The lock is held while a file loads, so other evaluations wait even when they ask
			// for different keys.
			lock (cache)
			{
				if (!cache.TryGetValue(sourceKey, out workbook))
				{
					TreeNodeData source = default(TreeNodeData);
					// An unknown key caches nothing, so the next evaluation looks it up again.
					if (!Manager.TryGetSource(sourceKey, ref source))
					{
						return ParameterValue.ErrorReference;
					}
					try
					{
						using (SplashScreenController splash = new SplashScreenController())
						{
							splash.TryInitializeSplash();
							splash.SendLogMessage(string.Format(GetText(ResourceStrings.GetString(7965)), source.Name));
							workbook = new Workbook();
							workbook.LoadDocument(source.GetFilePath());
							// Added only after LoadDocument succeeds; a failed load leaves no
							// entry and is retried next time.
							cache.Add(sourceKey, workbook);
						}
					}
					catch (Exception e)
					{
						Manager.LogError(e, ResourceStrings.GetString(7996));
						return ParameterValue.ErrorReference;
					}
				}
			}
			// Reads of the cached workbook happen outside the lock.
			if (!workbook.Worksheets.Contains(sheetName))
			{
				return ParameterValue.ErrorReference;
			}
			try
			{
				// An address the worksheet indexer rejects throws and ends up as a reference error
				// in the catch below.
				CellValue cellValue = workbook.Worksheets[sheetName][cellAddress].Value;
				// An empty cell gives "not available", not zero.
				if (cellValue == null || cellValue.IsEmpty)
				{
					return ParameterValue.ErrorValueNotAvailable;
				}
				if (cellValue.IsNumeric)
				{
					return cellValue.NumericValue;
				}
				if (cellValue.IsText)
				{
					return cellValue.TextValue;
				}
				if (cellValue.IsBoolean)
				{
					return cellValue.BooleanValue;
				}
				if (cellValue.IsDateTime)
				{
					return cellValue.DateTimeValue;
				}
				// Any other kind of value also gives "not available".
				return ParameterValue.ErrorValueNotAvailable;
			}
			catch (Exception e2)
			{
				Manager.LogError(e2, ResourceStrings.GetString(8065));
				return ParameterValue.ErrorReference;
			}
		}

		public static string FormatMessage(string sourceKey, string sheetName, string cellAddress)
		{
			string text = ResourceStrings.GetString(8154);
			object[] args = new object[4]
			{
				FunctionName,
				sourceKey,
				sheetName,
				cellAddress
			};
			return string.Format(text, args);
		}
	}
}
