/*
 * Plain structs for a file-record reply: JsonBitrix wraps one record in its result field, and
 * BitrixDownloadResponse holds that record's fields. Being structs, they are copied on assignment,
 * and an absent record leaves zero ints and null strings rather than a null object.
 */
namespace SolnoVio.Models
{
    public struct JsonBitrix
    {
        public BitrixDownloadResponse result;
    }
    public struct BitrixDownloadResponse
    {
        public int ID;
        public string NAME;
        public string CODE;
        public string STORAGE_ID;
        public string TYPE;
        public string PARENT_ID;
        public int DELETED_TYPE;
        public int GLOBAL_CONTENT_VERSION;
        public int FILE_ID;
        /// <summary>
        /// SIZE and the time fields are strings, so callers must parse them before doing
        /// arithmetic.
        /// </summary>
        public string SIZE;
        public string CREATE_TIME;
        public string UPDATE_TIME;
        public string DELETE_TIME;
        public string CREATED_BY;
        public string UPDATED_BY;
        public string DELETED_BY;
        public string DOWNLOAD_URL;
        public string DETAIL_URL;
    }
}
