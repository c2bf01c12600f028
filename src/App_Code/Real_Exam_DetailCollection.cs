/*
 * Untyped list; Add and Remove only forward to ArrayList's own methods.
 */
using System.Collections;

public class Real_Exam_DetailCollection: ArrayList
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
