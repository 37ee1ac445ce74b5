/*
 * Holds what is needed to reach and read one Google Sheets worksheet: the spreadsheet key, the
 * worksheet id and name, the read mode, flags for a type-definition row and an id column, and a
 * file name. Every constructor ends in the seven-argument one. The url-based constructors pull the
 * key and worksheet id out of a full url with GetUrlPart, and GetUrl rebuilds an edit url from
 * them.
 */
namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	public class WorksheetAccessData
	{
		/// <summary>
		/// Format string filled by GetUrl: {0} takes SpreadsheetKey and {1} takes WorksheetId.
		/// </summary>
		public const string Url = "https://docs.google.com/spreadsheets/d/{0}/edit#gid={1}";

		public readonly string SpreadsheetKey;
		public readonly string WorksheetName;
		public readonly string WorksheetId;
		public readonly string IdColumnName;
		public readonly string FileName;
		public readonly bool HasTypeDefinitionRow;
		public readonly WorksheetModes Mode;

		public readonly bool HasIdColumn;

		public static WorksheetAccessData CreateTemporary(string worksheetName, string spreadsheetKey, WorksheetModes mode, bool hasTypeDefinitionRow, string idColumn)
		{
			// Uses worksheet id "0" and an empty file name; HasIdColumn follows idColumn.
			return new WorksheetAccessData(worksheetName, spreadsheetKey, "0", mode, hasTypeDefinitionRow, idColumn, string.Empty);
		}

		public static implicit operator string(WorksheetAccessData data)
		{
			return data.WorksheetName;
		}

		public WorksheetAccessData(string worksheetName, string spreadsheetKey, string worksheetId, WorksheetModes mode, bool hasTypeDefinitionRow, string fileName)
			: this(worksheetName, spreadsheetKey, worksheetId, mode, hasTypeDefinitionRow, string.Empty, fileName)
		{
			
		}

		public WorksheetAccessData(string worksheetName, string spreadsheetKey, string worksheetId, WorksheetModes mode, bool hasTypeDefinitionRow, string idColumnName, string fileName)
		{
			WorksheetName = worksheetName;
			WorksheetId = worksheetId;
			FileName = fileName;
			SpreadsheetKey = spreadsheetKey;
			HasTypeDefinitionRow = hasTypeDefinitionRow;
			Mode = mode;
			IdColumnName = idColumnName;
			// A null or empty id column name both mean there is no id column.
			HasIdColumn = !string.IsNullOrEmpty(idColumnName);
		}

		/// <summary>
		/// Takes the worksheet's full url instead of key and id; the spreadsheet name is only
		/// descriptive. Passes an empty id column, so HasIdColumn is false.
		/// </summary>
		public WorksheetAccessData(string worksheetName, WorksheetModes mode, bool hasTypeDefinitionRow, string spreadsheetName, string fileName, string url)
			: this(worksheetName, mode, hasTypeDefinitionRow, string.Empty, spreadsheetName, fileName, url)
		{
		}

		/// <summary>
		/// The key is the url part after "/d/", the worksheet id the "gid=" value ("0" without one).
		/// </summary>
		public WorksheetAccessData(string worksheetName, WorksheetModes mode, bool hasTypeDefinitionRow, string idColumnName, string spreadsheetName, string fileName, string url)
			: this(worksheetName, GetUrlPart(url, "/d/", "/"), GetUrlPart(url, "gid=", "&") ?? "0", mode, hasTypeDefinitionRow, idColumnName, fileName)
		{
		}

		/// <summary>
		/// Returns the text after start, up to the next end, or to the end of the url if no end
		/// follows; returns null when start is absent. For example, start "gid=" and end "&amp;" on
		/// "...#gid=42&amp;x=1" give "42".
		/// </summary>
		private static string GetUrlPart(string url, string start, string end)
		{
			int index = url.IndexOf(start);
			if (index < 0)
			{
				return null;
			}
			index += start.Length;
			int endIndex = url.IndexOf(end, index);
			return endIndex < 0 ? url.Substring(index) : url.Substring(index, endIndex - index);
		}

		public string GetUrl()
		{
			return string.Format(Url, SpreadsheetKey, WorksheetId);
		}
	}
}
