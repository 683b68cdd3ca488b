/*
 * Uploads an image string with a location name to a web API and reports the outcome through error
 * flag and message out-parameters. UploadImage builds the JSON body and hands it to
 * getDatSetForImageUpload, which posts it, retrying on failed HTTP responses, and fills the
 * caller's Recordset from the JSON reply. UploadImage then reads the first returned row, or
 * reports a network error when nothing came back.
 */
using System;
using System.Text;
using System.Windows.Forms;
using KIOSK.CS;
using KIOSK.BLL;
using RALBERO;
using System.Data;
using System.Net.Http;
using System.Runtime.InteropServices;
using Conevrt_JSON;
using static System.Net.WebRequestMethods;
using System.Net;

namespace KioskSync
{
    public partial class KioskSync : Form
    {
        #region SaveImage
        public void UploadImage(string file, string LocationName, ref byte Err_Flag, [Optional, DefaultParameterValue("")] ref string Err_Desc)
        {
            Recordset logoFlag = new Recordset();
            Recordset rstGetCompInfo = new Recordset();
            DataSet logotempDS = new DataSet();
            DataSet tmpDSCompany = new DataSet();
            string AppPath = "";
            string Sql = "";

            // AppPath is still empty here, so it is passed on as the API type used to pick the
            // base URL.
            Sql = "{\"ImageStr\":\"" + file + "\",\"Name\":\"" + LocationName + "\"}";
            getDatSetForImageUpload(Sql, "GetImage", ref logoFlag, ref AppPath);

            // An EOF recordset means no table came back, either because the network check failed
            // or because no tables were parsed from the reply.
            if (!logoFlag.EOF)
            {
                Err_Flag = (byte)logoFlag["errorflag"];
                Err_Desc = (string)logoFlag["errormessage"];

                if (Err_Flag != 0)
                {
                    return;
                }
            }

            else
            {
                Err_Flag = 9;
                Err_Desc = "Network is not available - 3";
            }
        }

        public void getDatSetForImageUpload(string JSONData, string APIName, ref Recordset RsGet, [Optional, DefaultParameterValue("")] ref string API_TYPE)
        {
            try
            {
                bool blnFlag = false;
                int trys = 0;
                // The loop runs once, and repeats only when an HTTP post fails and the retry limit
                // is not yet reached.
                while (true)
                {
                    // When the network check fails, the loop breaks at once and RsGet is left as
                    // the caller passed it.
                    blnFlag = cn.GetIsNetworkAvailable_withapi(Globals.SiteURL);
                    if (blnFlag == true)
                    {
                        byte[] arrResponse = null;
                        string response = "";
                        DataSet dataset = new DataSet();

                        RsGet = new Recordset();

                        HttpClient httpClient = new HttpClient();
                        HttpContent httpContent = new StringContent(JSONData, Encoding.UTF8, "application/json");
                        HttpResponseMessage httpResponse = httpClient.PostAsync(GetAPIURL(API_TYPE) + "/" + APIName, httpContent).Result;
                        if (httpResponse.IsSuccessStatusCode == true)
                        {
                            arrResponse = httpResponse.Content.ReadAsByteArrayAsync().Result;
                            response = System.Text.Encoding.UTF8.GetString(arrResponse, 0, arrResponse.Length);
                        }
                        else
                        {
                            // Counting through trys 1 to 3 continues, and the fourth failure falls
                            // through, so at most four posts are made and response stays empty.
                            trys = trys + 1;
                            if (!(trys > 3))
                            {
                                continue;
                            }
                        }

                        dataset = CommonFunctionJSON.jsonToDataSet(response);
                        // RsGet keeps its fresh empty recordset unless at least one table was
                        // parsed.
                        if (dataset.Tables.Count > 0) RsGet.BaseDataSet = dataset;
                    }
                    break;
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
