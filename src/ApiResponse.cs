/*
 * Generic envelope holding an error code, a reason string and a typed payload.
 */
using UnityEngine;
using UnityEngine.UI;

public class ApiResponse<T>
{
    public int error_code { get; set; }
    public string reason { get; set; }
    public T data { get; set; }
}
