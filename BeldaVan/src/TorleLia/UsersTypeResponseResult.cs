using System.Collections.Generic;

namespace TorleLia
{
    /// <summary>
    /// The jobs a user can pick: data.userTypes.
    /// </summary>
    public class UsersTypeResponseResult : ResponseResult
    {
        public UsersTypeData data { get; set; }
    }

    public class UsersTypeData
    {
        public List<UserTypeModel> userTypes { get; set; }
    }

    /// <summary>
    /// id is numeric text: the screens parse it with int.Parse.
    /// </summary>
    public class UserTypeModel
    {
        public string id { get; set; }
        public string label { get; set; }
    }
}
