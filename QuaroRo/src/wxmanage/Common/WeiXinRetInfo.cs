/*
 * Carries an error message and a redirect URL as strings, with plain get and set properties and no
 * checks.
 */
namespace wxmanage.Common
{
  public  class WeiXinRetInfo
    {
      private string _ErrMsg;
        public string ErrMsg
        {
            get { return _ErrMsg; }
            set { _ErrMsg = value; }
        }

        private string redirect_url;
        public string Redirect_Url
        {
            get
            {
                 return redirect_url; 
            }
            set {redirect_url= value; }
        }
    }
}
