/*
 * Holds a group's id, name and cnt as strings through plain get and set properties, with the
 * backing fields declared after the properties; nothing here parses cnt as a number.
 */
using System;

namespace wxmanage.Common
{
   public  class WeiXinGroupInfo
    {
            public string id
              {
                  get { return _id; }
                  set { this._id = value; }
              }
                  public string name
              {
                  get { return _name; }
                  set { this._name = value; }
              }
                  public string cnt
              {
                  get { return _cnt; }
                  set { this._cnt = value; }
              }
            private String _id;
            private String _name;
            private String _cnt; 
    }
}
