// Stands in for Microsoft Small Basic's library, which no package registry serves.
using System;
using System.IO;
using System.Threading;

namespace Microsoft.SmallBasic.Library
{
  public struct Primitive
  {
    private string text;

    public static implicit operator Primitive(string text) => new Primitive { text = text };

    public static implicit operator Primitive(double number) => number.ToString();

    public static implicit operator Primitive(bool value) => value.ToString();

    internal static double Number(Primitive primitive) => double.TryParse(primitive.text, out double number) ? number : 0;

    public static Primitive operator +(Primitive left, Primitive right) => double.TryParse(left.text, out double first) && double.TryParse(right.text, out double second) ? first + second : left.text + right.text;

    public static Primitive operator >(Primitive left, Primitive right) => Number(left) > Number(right);

    public static Primitive operator <(Primitive left, Primitive right) => Number(left) < Number(right);

    public static Primitive op_And(Primitive left, Primitive right) => ConvertToBoolean(left) && ConvertToBoolean(right);

    public static bool ConvertToBoolean(Primitive primitive) => bool.TryParse(primitive.text, out bool value) && value;

    public override string ToString() => text ?? "";
  }

  public static class TextWindow
  {
    public static void WriteLine(Primitive data) => Console.WriteLine(data);

    public static Primitive Read() => Console.ReadLine();

    public static void PauseIfVisible()
    {
      Console.WriteLine("Press any key to continue...");
      if (!Console.IsInputRedirected)
      {
        Console.ReadKey(true);
      }
    }
  }

  public static class File
  {
    public static Primitive GetDirectories(Primitive path)
    {
      try
      {
        return string.Join(";", Directory.GetDirectories(path.ToString()));
      }
      catch (Exception)
      {
        return "FAILED";
      }
    }

    public static Primitive CopyFile(Primitive source, Primitive destination)
    {
      try
      {
        string target = destination.ToString();
        if (Directory.Exists(target))
        {
          target = Path.Combine(target, Path.GetFileName(source.ToString()));
        }
        System.IO.File.Copy(source.ToString(), target, true);
        return "SUCCESS";
      }
      catch (Exception)
      {
        return "FAILED";
      }
    }
  }

  public static class Clock
  {
    public static Primitive Hour => DateTime.Now.Hour;

    public static Primitive Minute => DateTime.Now.Minute;

    public static Primitive Second => DateTime.Now.Second;
  }

  public static class Math
  {
    public static Primitive Remainder(Primitive dividend, Primitive divisor) => Primitive.Number(dividend) % Primitive.Number(divisor);
  }

  public static class Program
  {
    public static void Delay(Primitive milliseconds) => Thread.Sleep((int) Primitive.Number(milliseconds));
  }
}

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    public static void EndProgram()
    {
    }
  }
}
