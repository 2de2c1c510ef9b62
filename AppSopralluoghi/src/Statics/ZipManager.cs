/*
 * Moves a sopralluogo package in and out of zip form. Import extracts the .json entry to a fixed
 * temp.json path and hands that path back. Export writes the JSONResult as a JSON entry, then
 * adds, for each inserted Sopralluogo, its images and any base64 PDF verbale, plus the
 * immagineConQuote bytes of each inserted ElementoStrutturale. Errors in either direction come
 * back as an ErrorAlert carrying the exception message, and an alert with no message means
 * success.
 */
using AppSopralluoghi.Models;
using AppSopralluoghi.Services;
using Newtonsoft.Json;
using Plugin.DradeVo.FileHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace AppSopralluoghi.Statics
{
    public static class ZipManager
    {
        public static ErrorAlert ImportDocumentoFromZip(Stream zipfile, out string pathjson)
        {
            try
            {
                string jsonpath = CrossFileHelper.Current.GetLocalFilePath("temp.json");

                using (var zip = new ZipArchive(zipfile, ZipArchiveMode.Read))
                {
                    foreach (var entry in zip.Entries)
                    {
                        // Directory entries have an empty Name and are skipped.
                        var path = Path.GetFileName(entry.Name);

                        if (path != string.Empty && Path.GetExtension(path) == ".json")
                        {
                            // ExtractToFile does not overwrite, so a leftover temp.json or a
                            // second .json entry throws, and the whole import returns that error
                            // with an empty path.
                            entry.ExtractToFile(jsonpath);
                        }
                    }
                }

                // The path is returned even if the archive held no .json entry.
                pathjson = jsonpath;

                return new ErrorAlert();
            }
            catch (Exception ex)
            {
                pathjson = "";
                return new ErrorAlert { EAMessage = ex.Message };
            }
        }

        public static ErrorAlert ExportDocumentoToZip(JSONResult sopralluogo, string path)
        {
            // Keeps the folder and base name and swaps the extension, so /docs/report.json becomes
            // /docs/report plus ExportExtension; an existing file there is replaced.
            string filepath = Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path) + Consts.ExportExtension);

            CrossFileHelper.Current.DeleteIfExists(filepath);

            Stream filestream = CrossFileHelper.Current.CreateFile(filepath);
            return ExportDocumentoToZip(sopralluogo, filestream);
        }

        public static ErrorAlert ExportDocumentoToZip(JSONResult sopralluogo, Stream filestream)
        {
            try
            {
                // ZipArchive owns the stream and closes it when disposed, which also writes the
                // archive's central directory, so the caller's stream cannot be used afterwards.
                using (ZipArchive archive = new ZipArchive(filestream, ZipArchiveMode.Create))
                {
                    // JSONWrite supplies the entry's file name; the entry body below is a fresh
                    // serialization with default settings, without the custom converters. If
                    // JSONWrite failed, the empty name makes CreateEntry throw into the outer
                    // catch.
                    string pathtmp = JSONManager.JSONWrite(sopralluogo);

                    try
                    {
                        ZipArchiveEntry jsonFile = archive.CreateEntry(Path.GetFileName(pathtmp));
                        jsonFile.LastWriteTime = DateTime.Now;

                        string contenuto = JsonConvert.SerializeObject(sopralluogo);

                        byte[] files = CrossFileHelper.Current.ReadByteFile(pathtmp);

                        using (StreamWriter writer = new StreamWriter(jsonFile.Open()))
                        {
                            writer.Write(contenuto);
                        }

                        foreach (BaseDataObject s in sopralluogo.sopralluogo.inserted)
                        {
                            int keyid = s.KeyId;

                            foreach (var immagine in new List<Immagine>(DataStoreSopralluoghi.GetInstance.GetAllItems<Immagine>(keyid)))
                            {
                                ZipArchiveEntry immagineFile = archive.CreateEntry(immagine.Nomefile);
                                immagineFile.LastWriteTime = DateTime.Now;

                                // Image bytes are read from ImageRuntime but stored under
                                // Nomefile.
                                using (MemoryStream fileStream = new MemoryStream(CrossFileHelper.Current.ReadByteFile(immagine.ImageRuntime)))
                                {
                                    using (Stream descFileStream = immagineFile.Open())
                                    {
                                        fileStream.CopyTo(descFileStream);
                                    }
                                }
                            }

                            // GetItemByID skips soft-deleted rows; the verbale is added only when
                            // VerbaleBase64 holds data, and it is named after the sopralluogo's
                            // Nome.
                            Sopralluogo sopr = DataStoreSopralluoghi.GetInstance.GetItemByID<Sopralluogo>(keyid);
                            if (!string.IsNullOrEmpty(sopr.VerbaleBase64))
                            {
                                ZipArchiveEntry verbaleFile = archive.CreateEntry(sopr.Nome + ".pdf");
                                verbaleFile.LastWriteTime = DateTime.Now;

                                using (MemoryStream fileStream = new MemoryStream(Convert.FromBase64String(sopr.VerbaleBase64)))
                                {
                                    using (Stream descFileStream = verbaleFile.Open())
                                    {
                                        fileStream.CopyTo(descFileStream);
                                    }
                                }
                            }
                        }

                        foreach (ElementoStrutturale es in sopralluogo.elementoStrutturale.inserted)
                        {
                            ZipArchiveEntry elementoStutturaleFile = archive.CreateEntry(es.Nomefile);
                            elementoStutturaleFile.LastWriteTime = DateTime.Now;

                            using (MemoryStream fileStream = new MemoryStream(es.immagineConQuote))
                            {
                                using (Stream descFileStream = elementoStutturaleFile.Open())
                                {
                                    fileStream.CopyTo(descFileStream);
                                }
                            }
                        }
                    }
                    finally
                    {
                        // The temporary Export.json is removed whether or not the entries were
                        // written.
                        CrossFileHelper.Current.DeleteIfExists(pathtmp);
                    }
                }

                return new ErrorAlert();
            }
            catch (Exception ex)
            {
                return new ErrorAlert { EAMessage = ex.Message };
            }
        }
    }
}
