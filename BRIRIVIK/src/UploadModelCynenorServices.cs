/*
 * Sends local files to the PartsProduct SOAP service in 20 MiB chunks, and sends material lists
 * through the same client. Each chunked upload opens the file for shared reading and works out the
 * chunk count from the file's length. It then reads and sends the chunks in order, numbered from 1
 * up to that count, and sends the count along with each chunk. Most chunked calls return an
 * UploadReturnModel whose FileName is fed into the next call, and whose Status and UrlPath on the
 * last chunk give the result. The methods differ in how they name the file, which remote call they
 * use, and how they report failure.
 */
using System;
using System.IO;
using WPF3D.Helper;

namespace BririVik
{
    public class UploadModelCynenorServices
    {
        /// <summary>
        /// Returns the link of the uploaded file, or "" when the last chunk's reply has Status
        /// false, the file is empty, or an exception is thrown. Only an exception sets ErrMess, so
        /// a "" result with an empty ErrMess means the server did not accept the last chunk.
        /// </summary>
        public static string Upload(string fullname, out string ErrMess)
        {
            ErrMess = "";
            string UrlPath = "";
            try
            {
                // The whole-file MD5 is computed once and sent unchanged with every chunk.
                string md5 = FileHelper.GetMD5HashFromFile(fullname);
                using (FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (BinaryReader br = new BinaryReader(fs))
                    {
                        // src_type becomes "1" only when the extension is exactly lowercase "jpg";
                        // "JPG", "jpeg" and all others send "2".
                        string src_type = "2";
                        string extension = Path.GetExtension(fullname).Replace(".", "");
                        if (extension == "jpg")
                        {
                            src_type = "1";
                        }
                        PartsProduct.PartsProductSoapClient client = new PartsProduct.PartsProductSoapClient();
                        long Length = fs.Length;
                        int bytesChunk = 20 * 1024 * 1024;
                        // The chunk count is the length divided by 20 MiB (20,971,520 bytes),
                        // rounded up. A 50 MiB file gives 2 full chunks plus a 10 MiB remainder,
                        // so 3. Exactly 40 MiB gives 2. An empty file gives 0, so no call is made.
                        int pagetotal = (int)(Length / bytesChunk);
                        if (Length % bytesChunk > 0) pagetotal++;
                        byte[] bdata;
                        PartsProduct.UploadReturnModel model = new PartsProduct.UploadReturnModel();
                        string productsharclient = JallaNex.AppSettingUser.GetProductShar_ClientName();
                        for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                        {
                            bytesChunk = 20 * 1024 * 1024;
                            // ReadBytes returns fewer bytes at the end of the file, so only the
                            // last chunk can be shorter than 20 MiB.
                            bdata = br.ReadBytes(bytesChunk);
                            // On the first pass model is a fresh UploadReturnModel, so its default
                            // FileName is sent. Each later pass sends the FileName the server
                            // returned for the previous chunk, which is why model is reassigned on
                            // every pass.
                            model = client.Upload(md5, model.FileName, bdata, sectionindex, pagetotal, fs.Length, src_type, extension, productsharclient.ToLower());
                            // A false Status does not end this loop: the remaining chunks are
                            // still sent, and UrlPath is taken only when the final chunk's reply
                            // has Status true.
                            if (model.Status)//一张图片的最后一个分段
                            {
                                if (sectionindex == pagetotal)
                                {
                                    UrlPath = model.UrlPath;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception in the try, including one from opening the file, ends the upload
                // with this fixed message, and the result stays "".
                ErrMess = "网络异常，请重新上传";
            }
            return UrlPath;
        }

        /// <summary>
        /// Uploads the file with number as its FileName, always sending the extension "cxp" and
        /// passing mess through. It returns the last chunk's link, or "" when the MD5 is empty, a
        /// reply has Status false, the file is empty, or the try block throws. The file is opened
        /// before the try, so a failure to open it reaches the caller.
        /// </summary>
        public static string CUpload(string fullname, string mess, string number)
        {
            FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            BinaryReader br = new BinaryReader(fs);
            try
            {
                string src_type = "2";
                string md5 = FileHelper.GetMD5HashFromFile(fullname);
                // An empty hash stops the upload before any chunk is sent; the finally block still
                // closes the file.
                if (md5 == "")
                {
                    return "";
                }
                string extension = Path.GetExtension(fullname).Replace(".", "");
                PartsProduct.PartsProductSoapClient client = new PartsProduct.PartsProductSoapClient();
                long Length = fs.Length;
                int bytesChunk = 20 * 1024 * 1024;
                int pagetotal = (int)(Length / bytesChunk);
                if (Length % bytesChunk > 0) pagetotal++;
                byte[] bdata;
                PartsProduct.UploadReturnModel model = new PartsProduct.UploadReturnModel();
                // Seeding FileName with number makes the first chunk go under that name; later
                // chunks use the name the server returns.
                model.FileName = number;
                for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                {
                    bytesChunk = 20 * 1024 * 1024;
                    bdata = br.ReadBytes(bytesChunk);
                    // The extension argument is always the fixed "cxp", whatever the file's own
                    // extension.
                    model = client.CUpload(md5, model.FileName, bdata, sectionindex, pagetotal, fs.Length, src_type, "cxp", mess);
                    // Unlike Upload, a refused chunk ends the upload at once with "".
                    if (model.Status)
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

        /// <summary>
        /// Uploads every chunk under the given number, stopping at the first reply whose Status is
        /// false. resDT gets the last reply's UrlPath, and on an exception the exception message.
        /// The result is the last reply's Status, so it is false when a chunk fails or no chunk is
        /// sent.
        /// </summary>
        public static bool N_UpProFile(string fullname, string mess, string number, out string resDT)
        {
            // bol becomes true only if the try block reaches its end with a true Status, so an
            // exception always yields false.
            bool bol = false;
            // The hash is computed outside the try, so an exception from it is not caught here.
            string md5 = FileHelper.GetMD5HashFromFile(fullname);
            FileStream fs = null;
            BinaryReader br = null;
            try
            {
                // Opening the file inside the try means a missing or locked file is reported
                // through resDT instead of being thrown.
                fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                br = new BinaryReader(fs);
                long Length = fs.Length;
                int bytesChunk = 20 * 1024 * 1024;
                int pagetotal = (int)(Length / bytesChunk);
                if (Length % bytesChunk > 0) pagetotal++;
                byte[] bdata;
                PartsProduct.PartsProductSoapClient client = new PartsProduct.PartsProductSoapClient();
                PartsProduct.UploadReturnModel model = new PartsProduct.UploadReturnModel();
                model.FileName = number;
                for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                {
                    bytesChunk = 20 * 1024 * 1024;
                    bdata = br.ReadBytes(bytesChunk);
                    model = client.CUpload(md5, model.FileName, bdata, sectionindex, pagetotal, fs.Length, "2", "cxp", mess);
                    if (!model.Status)
                    {
                        break;
                    }
                }
                // With an empty file the loop never runs, so resDT and the result come from the
                // fresh model created above.
                resDT = model.UrlPath;
                br.Dispose();
                br.Close();
                fs.Dispose();
                fs.Close();
                bol = model.Status;
            }
            catch (Exception ex)
            {
                resDT = ex.Message;
            }
            finally
            {
                // The null checks cover an exception thrown before the stream or the reader was
                // created.
                if (br != null) br.Dispose();
                if (fs != null) fs.Dispose();
            }
            return bol;
        }

        /// <summary>
        /// Sends the chunks through GetServerData.Set_UpModelData instead of the SOAP client,
        /// without an MD5 or the file length. It returns true when every chunk is accepted or the
        /// file is empty. Otherwise it returns false and puts the server's Msg or the exception
        /// message in resDT. The file is opened outside the try, so opening failures reach the
        /// caller.
        /// </summary>
        public static bool New_UpModelFile(string fullname, string mess, string number, out string resDT)
        {
            bool flag = true;
            resDT = "";
            using (FileStream fs = new FileStream(fullname, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (BinaryReader br = new BinaryReader(fs))
                {
                    try
                    {
                        long Length = fs.Length;
                        int bytesChunk = 20 * 1024 * 1024;
                        int  pagetotal = (int)(Length / bytesChunk);
                        if (Length % bytesChunk > 0) pagetotal++;
                        byte[] bdata;
                        for (int sectionindex = 1; sectionindex <= pagetotal; sectionindex++)
                        {
                            bytesChunk = 20 * 1024 * 1024;
                            bdata = br.ReadBytes(bytesChunk);
                            // Set_UpModelData gets these values only by position, in this order:
                            // number, chunk bytes, chunk index, chunk count, "2", "cxp", mess.
                            dynamic res = GetServerData.Set_UpModelData(
                                new System.Collections.Generic.List<object>() { number, bdata, sectionindex,pagetotal, "2", "cxp",mess });
                            // res is dynamic, so a missing Status or Msg member throws at run time
                            // and lands in the catch. A null Status counts as a failure, just like
                            // false.
                            if (res.Status == null || res.Status == false)
                            {
                                resDT = res.Msg;
                                flag = false;
                                break;
                            }
                        }
                        br.Dispose();
                        br.Close();
                        fs.Dispose();
                        fs.Close();
                    }
                    catch (Exception ex)
                    {
                        flag = false;
                        resDT = ex.Message;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Wraps the material list in an UpLoadMaterial and sends it in one call, with the
        /// lowercased product-share client name. The AjaxResult is returned as received, and
        /// exceptions are not caught.
        /// </summary>
        public static PartsProduct.AjaxResult UploadMat(System.Collections.Generic.List<PartsProduct.UpLoadMaterialModel> upLoadMaterialModels)
        {
            PartsProduct.PartsProductSoapClient client = new PartsProduct.PartsProductSoapClient();
            PartsProduct.UpLoadMaterial model = new PartsProduct.UpLoadMaterial();
            // This proxy's models property takes the list itself; the Zenroro class has to convert
            // it to an array.
            model.models = upLoadMaterialModels;
            string productsharclient = JallaNex.AppSettingUser.GetProductShar_ClientName();
            return client.UploadMat(model, productsharclient.ToLower());
        }
    }
}
