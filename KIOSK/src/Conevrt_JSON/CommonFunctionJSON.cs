using System;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Conevrt_JSON
{
    /// <summary>
    /// Turns an API reply into a DataSet: each top-level property is a table of that name, in reply
    /// order (so "rootNode" is Tables[0] and "response" Tables[1]). An object is a table of one row,
    /// an array of objects a table of its rows, and a plain value a one-row table with a column of
    /// the table's name. An empty or unparsable reply gives a DataSet with no tables.
    /// </summary>
    public static class CommonFunctionJSON
    {
        public static DataSet jsonToDataSet(string jsonString)
        {
            DataSet ds = new DataSet();
            JObject root;
            try
            {
                root = JsonConvert.DeserializeObject<JObject>(jsonString ?? "", new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            }
            catch (JsonException)
            {
                return ds;
            }
            if (root == null)
                return ds;

            foreach (JProperty table in root.Properties())
            {
                DataTable dt = new DataTable(table.Name);
                if (table.Value is JArray rows)
                {
                    foreach (JToken row in rows)
                        AddRow(dt, row);
                }
                else
                {
                    AddRow(dt, table.Value);
                }
                ds.Tables.Add(dt);
            }
            return ds;
        }

        private static void AddRow(DataTable dt, JToken row)
        {
            JObject fields = row as JObject ?? new JObject(new JProperty(dt.TableName, row));
            DataRow dr = dt.NewRow();
            foreach (JProperty field in fields.Properties())
            {
                if (!dt.Columns.Contains(field.Name))
                    dt.Columns.Add(field.Name, typeof(string));
                dr[field.Name] = field.Value.Type == JTokenType.Null ? (object)DBNull.Value
                    : field.Value is JValue value ? Convert.ToString(value.Value, System.Globalization.CultureInfo.InvariantCulture)
                    : field.Value.ToString(Formatting.None);
            }
            dt.Rows.Add(dr);
        }
    }
}
