/*
 * Declares shared helpers for password encoding, file deletion, connectivity checks, compression,
 * error reporting, deep copy, the local database path, HTTP binding creation and license lookup.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using eCAM.Core.Models;

namespace eCAM.Core
{
    public interface IGenericMethods
    {
        string EncodePassword(string pass, string salt);
        void deleteFiles(List<string> inputFileNames);
        bool hasInternetConnection();

        /// <summary>
        /// decompressByteArray returns text, while the other two compression members stay binary.
        /// </summary>
        string decompressByteArray(byte[] input);
        byte[] compressToByteArray(byte[] uncompressedFileData);
        Stream decompressStream(Stream compressedSourceStream);

        void ReportInsights(Exception e);
        void testWriteXML(String input);
        Object DeepCopy(Object obj);
        string GetLocalDBPath();
        void InvokeCacheNullAction();
        BasicHttpBinding CreateBasicHttp(bool IsHTTPS);
        String GetLicenseString(String URI_String);
        void SetSynch2Reference();
        void SetHierarchy2Reference();


    }
}
