/*
 * Each frame, this sets the text of this object's TextMesh by matching its GameObject name against
 * fixed label names and formatting static INICIO values: a level percentage or count, a price, or
 * a blank once a cap is reached. The checks run one after another, so a later matching block
 * overwrites text set earlier in the same frame. For example, the ARMAS/Poder blocks blank
 * NextPower and PrecioPower after the Poder block has written them. Names must match exactly,
 * including the trailing space in the SpaceModule labels.
 */
using UnityEngine;

[System.Serializable]
public class Speed : MonoBehaviour {

	public void Start () {}

	public void Update () {
		var M0 = gameObject.name == "LevelSpeed";
		// Velocidad 20 shows as 30%.
		if (M0) GetComponent<TextMesh>().text = (INICIO.Velocidad+10) + "%";
		// At Velocidad 90 or more, NextSpeed and PrecioSpeed are blanked. Below that only the
		// price is written, and NextSpeed keeps whatever text it already had.
		var H0 = !(INICIO.Velocidad < 90); 
		if (H0) {
		var L0 = gameObject.name == "NextSpeed";
		if (L0) GetComponent<TextMesh>().text = " ";
		var K0 = gameObject.name == "PrecioSpeed";
                    if (K0) GetComponent<TextMesh>().text = " ";}
		           else{
		var K9 = gameObject.name == "PrecioSpeed";
		if (K9) GetComponent<TextMesh>().text = INICIO.PrecioSpeed + " ";
		 }
		var K10 = gameObject.name == "LevelDefense";
		// Defensa 3 shows as 30%. From 10 upward, the next and price labels are blanked.
		if (K10) GetComponent<TextMesh>().text = (INICIO.Defensa * 10) + "%";
		var H1 = !(INICIO.Defensa < 10); 
		if (H1) {
		var L1 = gameObject.name == "NextDefense";
		if (L1) GetComponent<TextMesh>().text = " ";
		var K1 = gameObject.name == "PrecioDefense";
                    if (K1) GetComponent<TextMesh>().text = " ";
		}
		           else{
           var K2 = gameObject.name == "PrecioDefense";
		   if (K2) GetComponent<TextMesh>().text = INICIO.PrecioDefensa + " ";
		   // Even below the cap, a Defensa of 2 or more with NAVES at 0 blanks both labels and
		   // overrides the price written just above.
		   if (INICIO.Defensa >= 2 && INICIO.NAVES == 0) {
		   var L2 = gameObject.name == "NextDefense";
		   if (L2) GetComponent<TextMesh>().text = " ";
		   var K3 = gameObject.name == "PrecioDefense";
           if (K3) GetComponent<TextMesh>().text = " ";
		    }
		 }
		var K4 = gameObject.name == "LevelPower";
		// Poder 4 shows as 40%. Below 10, NextPower reads +10% and the price is shown.
		if (K4) GetComponent<TextMesh>().text = (INICIO.Poder * 10) + "%";
		var H2 = INICIO.Poder >= 10;
		if (H2) {
		var L3 = gameObject.name == "NextPower";
		if (L3) GetComponent<TextMesh>().text = " ";
		var K5 = gameObject.name == "PrecioPower";
                    if (K5) GetComponent<TextMesh>().text = " ";}
	            else{
  		var K6 = gameObject.name == "PrecioPower";
        if (K6) GetComponent<TextMesh>().text = INICIO.PrecioPoder + " ";
		var L4 = gameObject.name == "NextPower";
		if (L4) GetComponent<TextMesh>().text = "+10%";
		 }
		  //EXTRAS
        var H3 = INICIO.ARMAS < 1 && INICIO.Poder >= 1;
        // These three blocks blank NextPower and PrecioPower when Poder has reached a step that
        // ARMAS has not: Poder 1 needs ARMAS 1, Poder 3 needs ARMAS 2, and Poder 6 needs ARMAS 3.
        // Example: Poder 4 with ARMAS 1 matches this second block.
        if (H3) {
      	var L5 = gameObject.name == "NextPower";
		if (L5) GetComponent<TextMesh>().text = " ";
		var K7 = gameObject.name == "PrecioPower";
        if (K7) GetComponent<TextMesh>().text = " ";
		    }
        var H4 = INICIO.ARMAS < 2 && INICIO.Poder >= 3;
        if (H4) {
      	var L6 = gameObject.name == "NextPower";
		if (L6) GetComponent<TextMesh>().text = " ";
		var K8 = gameObject.name == "PrecioPower";
        if (K8) GetComponent<TextMesh>().text = " ";
		    }
        var H5 = INICIO.ARMAS < 3 && INICIO.Poder >= 6;
        if (H5) {
      	var L7 = gameObject.name == "NextPower";
		if (L7) GetComponent<TextMesh>().text = " ";
		var K12 = gameObject.name == "PrecioPower";
        if (K12) GetComponent<TextMesh>().text = " ";
		    }
		//FIN EXTRAS
		var K13 = gameObject.name == "LevelMissileSpeed";
		// VeloMis 28 shows as 100% and VeloMis 10 shows as 10%. From 28 upward, the next and price
		// labels are blanked.
		if (K13) GetComponent<TextMesh>().text = ((INICIO.VeloMis * 5)-40) + "%";
		var H7 = !(INICIO.VeloMis < 28);
		if (H7) {
		var L8 = gameObject.name == "NextMissileSpeed";
		if (L8) GetComponent<TextMesh>().text = " ";
		var K14 = gameObject.name == "PrecioMissileSpeed";
                    if (K14) GetComponent<TextMesh>().text = " ";}
        	   else{
                var K15 = gameObject.name == "PrecioMissileSpeed";
		        if (K15) GetComponent<TextMesh>().text = INICIO.PrecioVeloMis + " ";
		 }
		var K16 = gameObject.name == "LevelWeapons";
		// The count is shown as ARMAS plus one, so ARMAS 0 displays 1.
		if (K16) GetComponent<TextMesh>().text = (INICIO.ARMAS + 1) + " ";
		var H8 = INICIO.ARMAS >= 6; 
		if (H8) {
		var K17 = gameObject.name == "PrecioWeapons";
                    if (K17) GetComponent<TextMesh>().text = " ";}
		   else {
		    var K18 = gameObject.name == "PrecioWeapons";
		    if (K18) GetComponent<TextMesh>().text = INICIO.PrecioARMAS + " ";
		    }
		// ARMAS 2 or more with NAVES at 0 blanks the price even below the cap of 6, overriding the
		// price written just above.
		var H9 = INICIO.ARMAS >= 2 && INICIO.NAVES == 0;
		if (H9) {
		var K19 = gameObject.name == "PrecioWeapons";
        if (K19) GetComponent<TextMesh>().text = " ";
		    }
		var K20 = gameObject.name == "LevelExpansivesBomb";
		if (K20) GetComponent<TextMesh>().text = INICIO.Bomb1 + " ";
		var K21 = gameObject.name == "PrecioExpansivesBomb";
		if (K21) GetComponent<TextMesh>().text = INICIO.PrecioBomb1 + " ";
        var K22 = gameObject.name == "LevelThermonuclear";
		if (K22) GetComponent<TextMesh>().text = INICIO.Bomb2 + " ";
		var K23 = gameObject.name == "PrecioThermonuclear";
		if (K23) GetComponent<TextMesh>().text = INICIO.PrecioBomb2 + " ";
		var K24 = gameObject.name == "LevelF-Solar";
		if (K24) GetComponent<TextMesh>().text = INICIO.Bomb3 + " ";
		var K25 = gameObject.name == "PrecioF-Solar";
		if (K25) GetComponent<TextMesh>().text = INICIO.PrecioBomb3 + " ";
		// From Module 4 upward, the level is still shown but the price is blanked.
		var H10 = INICIO.Module >=4;
		if (H10) {
		var L9 = gameObject.name == "LevelSpaceModule ";
		if (L9) GetComponent<TextMesh>().text = INICIO.Module + " ";
		var K26 = gameObject.name == "PrecioSpaceModule ";
                    if (K26) GetComponent<TextMesh>().text = " ";}
        	   else{
                var K27 = gameObject.name == "LevelSpaceModule ";
		        if (K27) GetComponent<TextMesh>().text = INICIO.Module + " ";
				var K28 = gameObject.name == "PrecioSpaceModule ";
				 if (K28) GetComponent<TextMesh>().text = INICIO.PrecioModule + " ";
				 }
		// Module 1 or more with NAVES at 0 also blanks the price, after the block above has
		// written it.
		var H11 = INICIO.Module >= 1 && INICIO.NAVES== 0;
		if (H11) {
		var L10 = gameObject.name == "LevelSpaceModule ";
        if (L10) GetComponent<TextMesh>().text = INICIO.Module + " ";
		var K29 = gameObject.name == "PrecioSpaceModule ";
        if (K29) GetComponent<TextMesh>().text = " ";
		    }


	}
}
