/*
 * Sends files and material lists to the Zenroro PartsProduct SOAP service, using the same 20 MiB
 * chunking as UploadModelCynenorServices. Both chunked methods open the file before their try and
 * hash it. They then send chunks numbered from 1 along with the chunk count and file length,
 * feeding each reply's FileName into the next call. They return the last chunk's UrlPath, or "" as
 * soon as a reply has Status false or the try block throws. The client name sent is
 * AppSettingUser.ClientName, lowercased.
 */
using System;
using System.IO;
using WPF3D.Helper;

namespace BririVik
{
    public class UploadModelZenroroServices
    {
        /// <summary>
        /// The same as the Cynenor chunked Upload, but for the Zenroro service and
        /// AppSettingUser.ClientName. Returns the link from the last chunk. It returns "" on the
        /// first failed chunk or on an exception.
        /// </summary>
        public static string Upload(string fullname)
        {
            // The file is opened outside the try, so a missing or locked file throws to the caller
            // instead of producing "".
            FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                string src_type = "2";
                string md5 = FileHelper.GetMD5HashFromFile(fullname);
                string extension = Path.GetExtension(fullname).Replace(".", "");
                // Only an exact lowercase "jpg" selects source type "1".
                if (extension == "jpg")
                {
                    src_type = "1";
                }
                ZenroroPartsProduct.PartsProductSoapClient client = new ZenroroPartsProduct.PartsProductSoapClient();
                long Length = fs.Length;
                int bytesChunk = 20 * 1024 * 1024;
                // The chunk count is rounded up. A 45 MiB file gives 2 full chunks and a 5 MiB
                // tail, so 3. An empty file gives 0, so no call is made and "" is returned.
                int pagetotal = (int)(Length / bytesChunk);
                if (Length % bytesChunk > 0) pagetotal++;
                byte[] bdata;
                ZenroroPartsProduct.UploadReturnModel model = new ZenroroPartsProduct.UploadReturnModel();
                for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                {
                    bytesChunk = 20 * 1024 * 1024;
                    bdata = br.ReadBytes(bytesChunk);
                    // The first call sends the FileName of a fresh model; later calls send the
                    // name returned for the previous chunk.
                    model = client.Upload(md5, model.FileName, bdata, sectionindex, pagetotal, fs.Length, src_type, extension, JallaNex.AppSettingUser.ClientName.ToLower());
                    if (model.Status)//一张图片的最后一个分段
                    {
                        if (sectionindex == pagetotal)
                        {
                            return model.UrlPath;
                        }
                    }
                    else
                    {
                        // A refused chunk abandons the remaining chunks.
                        return "";
                    }
                }
                br.Dispose();
                br.Close();
                fs.Dispose();
                fs.Close();
                return "";
            }
            catch (Exception ex)
            {
                return "";
            }
            finally
            {
                // The file is closed here on every return path, including the early returns inside
                // the loop.
                br.Dispose();
                br.Close();
                fs.Dispose();
                fs.Close();
            }
        }

        public static string CUpload(string fullname, string mess, string number)
        {
            FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                string src_type = "2";
                // Unlike the Cynenor CUpload, an empty MD5 is not checked here and is sent as-is.
                string md5 = FileHelper.GetMD5HashFromFile(fullname);
                string extension = Path.GetExtension(fullname).Replace(".", "");
                ZenroroPartsProduct.PartsProductSoapClient client = new ZenroroPartsProduct.PartsProductSoapClient();
                long Length = fs.Length;
                int bytesChunk = 20 * 1024 * 1024;
                int pagetotal = (int)(Length / bytesChunk);
                if (Length % bytesChunk > 0) pagetotal++;
                byte[] bdata;
                ZenroroPartsProduct.UploadReturnModel model = new ZenroroPartsProduct.UploadReturnModel();
                // The first chunk goes under number; later ones use the name the server returned.
                model.FileName = number;
                for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                {
                    bytesChunk = 20 * 1024 * 1024;
                    bdata = br.ReadBytes(bytesChunk);
                    // The extension argument is fixed as "zip" whatever the file's own extension,
                    // and src_type stays "2".
                    model = client.CUpload(md5, model.FileName, bdata, sectionindex, pagetotal, fs.Length, src_type, "zip", mess);
                    if (model.Status)//一张图片的最后一个分段
                    {
                        if (sectionindex == pagetotal)
                        {
                            return model.UrlPath;
                        }
                    }
                    else
                    {
                        return "";
                    }
                }
                br.Dispose();
                br.Close();
                fs.Dispose();
                fs.Close();
                return "";
            }
            catch (Exception ex)
            {
                return "";
            }
            finally
            {
                br.Dispose();
                br.Close();
                fs.Dispose();
                fs.Close();
            }
        }


        public static ZenroroPartsProduct.AjaxResult UploadMat(System.Collections.Generic.List<ZenroroPartsProduct.UpLoadMaterialModel> upLoadMaterialModels)
        {
            ZenroroPartsProduct.PartsProductSoapClient client = new ZenroroPartsProduct.PartsProductSoapClient();
            ZenroroPartsProduct.UpLoadMaterial model = new ZenroroPartsProduct.UpLoadMaterial();
            // This proxy's models property takes an array, so the list is copied with ToArray, and
            // a null list throws here.
            model.models = upLoadMaterialModels.ToArray();
            return client.UploadMat(model, JallaNex.AppSettingUser.ClientName.ToLower());
        }
    }
}
