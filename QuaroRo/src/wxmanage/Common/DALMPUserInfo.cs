/*
 * Gives WeiXin its subscriber-record calls. Exists returns true for any key, so WeiXin's callers
 * always take their refresh branch.
 */
namespace wxmanage.Common {
    using System.Data.SqlClient;
    
    
    public class DALMPUserInfo {
        
        internal bool Exists(string p) {
            return true;
        }
        
        internal void UpdateForRefresh(MPUserInfo model) {
        }
        
        internal void Add(MPUserInfo model) {
        }
        
        internal void UpdateForDelete(string usercode) {
        }
        
        internal void UpdateForDelete() {
        }
    }
}
