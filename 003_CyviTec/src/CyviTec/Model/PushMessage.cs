/*
 * Carries the fields of one push notification. setData and the five-argument constructor set the
 * same fields, and both mark push as true.
 */
namespace CyviTec.Model
{
    public class PushMessage
    {
        public bool push { get; set; }
        public string type { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public string data { get; set; }
        public string title { get; set; }
        public void setData(string type, int code, string title, string message, string data)
        {
            push = true;
            this.type = type;
            this.code = code;
            this.title = title;
            this.message = message;
            this.data = data;
        }

        /// <summary>
        /// Leaves push false, code 0 and every string null until setData is called.
        /// </summary>
        public PushMessage()
        {
        }

        public PushMessage(string type, int code, string title, string message, string data)
        {
            push = true;
            this.type = type;
            this.code = code;
            this.title = title;
            this.message = message;
            this.data = data;
        }
    }
}
