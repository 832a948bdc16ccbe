/*
 * Holds an empty public class whose constructor does nothing.
 */
using ProtoBuf;
using com.galbetor.trix.protocol;

namespace BelleNix
{
    public class MyClass
    {
        public MyClass()
        {

        }
    }
}
