/*
 * Fills a friend record from a JSON node: the id, the full name and the first name, plus the image
 * URL nested under picture.data.url when a picture node is present.
 */
using SimpleJSON;

public class FBFriend
{
    public string ImagePath;
    public string FirstName;
    public string Id;
    public string Name;

    public FBFriend(JSONNode dataToFill)
    {
        this.Id = dataToFill["id"];
        this.Name = dataToFill["name"];
        this.FirstName = dataToFill["first_name"];
        if (dataToFill["picture"] != null)
        {
            this.ImagePath = dataToFill["picture"]["data"]["url"];
        }
    }
}
