/*
 * Holds MIME type strings as read-only static properties so HTTP code can share one spelling.
 * HttpHelper falls back to application/octet-stream for file parts and uses image/jpeg for .jpg,
 * .jpeg and .kd uploads.
 */
namespace Alvimex.Comm
{
    public static class HttpContentType
    {
        public static string text_html { get; } = "text/html";
        public static string text_plain { get; } = "text/plain";
        public static string text_xml { get; } = "text/xml";
        public static string image_gif { get; } = "image/gif";
        public static string image_jpeg { get; } = "image/jpeg";
        public static string image_png { get; } = "image/png";
        public static string app_xhtml_xml { get; } = "application/xhtml+xml";
        public static string app_xml { get; } = "application/xml";
        public static string app_atom_xml { get; } = "application/atom+xml";
        public static string app_json { get; } = "application/json";
        public static string app_pdf { get; } = "application/pdf";
        public static string app_octet_stream { get; } = "application/octet-stream";
        public static string app_x_www_form_urlencode { get; } = "application/x-www-form-urlencoded";
        /// <summary>
        /// This is the bare type only. A multipart request header also needs the boundary
        /// parameter, which HttpHelper appends to its own literal, giving for example
        /// "multipart/form-data; boundary=-----...".
        /// </summary>
        public static string multipart_form_data { get; } = "multipart/form-data";
    }
}
