/*
 * List type that holds Unity Objects and adds no members.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class mList : List<Object> {
   	
}
