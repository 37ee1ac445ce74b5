namespace ElroRia.RiftWorlds.GeneralUtilities.Helpers
{
	public class WorksheetAccessData
	{
		public const string Url = "https://docs.google.com/spreadsheets/d/{0}/edit#gid={1}";

		public readonly string SpreadsheetKey;
		public readonly string WorksheetName;
		public readonly string WorksheetId;
		public readonly string IdColumnName;
		public readonly string FileName;
		public readonly bool HasTypeDefinitionRow;
		public readonly WorksheetModes Mode;

		public readonly bool HasIdColumn;

		/// <summary>
		/// Uses worksheet id "0" and no file name. HasIdColumn follows idColumn.
		/// </summary>
		public static WorksheetAccessData CreateTemporary(string worksheetName, string spreadsheetKey, WorksheetModes mode, bool hasTypeDefinitionRow, string idColumn)
		{
			return new WorksheetAccessData(worksheetName, spreadsheetKey, "0", mode, hasTypeDefinitionRow, idColumn, string.Empty);
		}

		/// <summary>
		/// Lets the object stand in wherever a worksheet name string is expected. A null instance
		/// throws.
		/// </summary>
		public static implicit operator string(WorksheetAccessData data)
		{
			return data.WorksheetName;
		}

		/// <summary>
		/// Passes an empty id column, so HasIdColumn is false.
		/// </summary>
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
			HasIdColumn = !string.IsNullOrEmpty(idColumnName);
		}

		public string GetUrl()
		{
			// The spreadsheet key fills {0} and the worksheet id fills {1}.
			return string.Format(Url, SpreadsheetKey, WorksheetId);
		}
	}
}
