/*
 * ArrayList subclass accepting any object; its Add and Remove overrides just call base.
 */
using System.Collections.Generic;
using System.Web;
using System.Collections;

public class QuestionCollection:ArrayList
{
    public override int Add(object value)
    {
        return base.Add(value);
    }

    public override void Remove(object obj)
    {
        base.Remove(obj);
    }
}
