/*
 * Loads the settings once in the constructor and keeps them in Setting. Update changes that object
 * in place and then sends the whole object to the service.
 */
using D4Viewer.Api;
using D4Viewer.Contract;

namespace D4Viewer.Models
{
    public class SettingModel
    {
        public Setting Setting { get; private set; }

        public SettingModel()
        {
            var ret = this.Get();
            this.Setting = ret.Value;
        }

        public ApiResponse<Setting> Get()
        {
            return new ApiResponse<Setting>(Api.Api.Call("setting", null));
        }

        public ApiResponse<Setting> Update(int x, int y, int w, int h, bool isSingle, bool dir, bool innerArchive, bool matchDigit, string type, bool isDark, bool isCirculation, bool folderSkip)
        {
            // Setting must be non-null here. The local copy is changed before the request is sent
            // and stays changed even if the request then fails.
            this.Setting.Update(x, y, w, h, isSingle, dir, innerArchive, matchDigit, type, isDark, isCirculation, folderSkip);
            return new ApiResponse<Setting>(Api.Api.Call("setting/update", this.Setting));
        }
    }
}
