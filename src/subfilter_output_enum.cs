/// <summary>
/// Five serializable options, numbered 0 to 4 in order from max to subtract.
/// </summary>
[System.Serializable]
public enum subfilter_output_enum { max, min, average, add, subtract };
