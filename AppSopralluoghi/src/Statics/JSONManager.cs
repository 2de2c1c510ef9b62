/*
 * Serializes and deserializes models with Newtonsoft.Json, always through the same settings
 * carrying the two custom converters, so written and read text follow one format.
 */
using AppSopralluoghi.Models;
using Newtonsoft.Json;
using Plugin.DradeVo.FileHelper;
using System;
using System.Collections;

namespace AppSopralluoghi.Statics
{
    public static class JSONManager
    {
        private static JsonSerializerSettings GetSettings()
        {
            return new JsonSerializerSettings
            {
                Converters = { new FormatBoolAsNumberTextConverter(), new FormatNumbersAsTextConverter() }
            };
        }

        /// <summary>
        /// Replaces any earlier Export.json in the documents folder and returns its path; any
        /// exception, whether in serialization or file access, yields an empty string instead.
        /// </summary>
        public static string JSONWrite(JSONResult model)
        {
            try
            {
                string text = JsonConvert.SerializeObject(model, GetSettings());
                string jsonpath = CrossFileHelper.Current.GetDocumentFilePath("Export.json");
                CrossFileHelper.Current.DeleteIfExists(jsonpath);
                CrossFileHelper.Current.WriteTextFile(jsonpath, text);
                return jsonpath;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string JSONWriteToString(object model)
        {
            return JsonConvert.SerializeObject(model, GetSettings());
        }


        public static T JSONRead<T>(string content)
        {
            return JsonConvert.DeserializeObject<T>(content, GetSettings());
        }

        /// <summary>
        /// Yields 0 both when parsing fails and when T is not an IList, since the failed cast is
        /// caught too; JSONRead, by contrast, lets exceptions through.
        /// </summary>
        public static int JSONCount<T>(string content)
        {
            try
            {
                return ((IList)JsonConvert.DeserializeObject<T>(content, GetSettings())).Count;
            }
            catch
            {
                return 0;
            }
        }
    }
}
