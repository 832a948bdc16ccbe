/*
 * Loads textures from URLs through ServerManager and caches them by exact URL string, so a later
 * request for the same URL gets the cached texture at once. If a request fails, the callback is
 * never called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class ImageLoader
{
    public	delegate void Callback(Texture2D texture);
    static Dictionary<String,Texture2D> cachedImages=new Dictionary<String, Texture2D>(); 

    public static void LoadImage(String imgUrl,Callback callback)
    {
		// GIF URLs return at once, and the callback is never called.
		if(imgUrl.EndsWith(".gif"))
		{
			return;
		}

        if(cachedImages.ContainsKey(imgUrl))
        {
                callback(cachedImages[imgUrl]);
        }
        else
        {
            ServerManager.Instance.DoGet(imgUrl,  delegate(WWW  www) { ImageLoaded(www,imgUrl,callback); });           
        }
    }

    private static void ImageLoaded(WWW www,String imgUrl,Callback callback)
    {
        if (www.error == null)
        {
		
            // Each read of www.texture makes a new texture, so it is read once.
            Texture2D texture = www.texture;
            callback(texture);
            // Two loads of the same URL can both finish before either is cached; this check stops
            // Dictionary.Add from throwing on the second.
            if(!cachedImages.ContainsKey(imgUrl))
            {
                cachedImages.Add(imgUrl,texture);
            }
        }
    }
}
