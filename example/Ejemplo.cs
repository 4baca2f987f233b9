// The start: plays the part that the Unity engine plays for the game. It builds each scene from the
// game's real scripts on plain objects (no art), runs frames on the engine's stand-in and takes
// typed touches. Boxes (colliders) sit on the ground plane x, z; buttons stand above it at y 10.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Ejemplo
{
	static Touch? dedo;
	// The Escenario's bursts: an enemy's death and a missile's blast, and a hit's spark.
	static GameObject explosion, impacto;

	public static void Main()
	{
		Iniciar();
		while (Application.loadedLevelName == "Splash") Engine.Frame();
		Console.WriteLine(Pantalla());
		string linea;
		while (!Engine.quit && (linea = Console.ReadLine()) != null) Console.WriteLine(Orden(linea));
	}

	/// <summary>Hands the scenes to the engine and opens the splash.</summary>
	public static void Iniciar()
	{
		Engine.scenes["Splash"] = EscenaSplash;
		Engine.scenes["Menu"] = EscenaMenu;
		Engine.scenes["Store"] = EscenaStore;
		Engine.scenes["Escenas"] = EscenaEscenas;
		Engine.scenes["Escenario"] = EscenaEscenario;
		Screen.SetResolution(1080, 1920, true);
		dedo = null;
		Engine.quit = false;
		Engine.openedURL = null;
		Application.LoadLevel("Splash");
		Engine.Frame();
	}

	/// <summary>Plays one typed command; says what the screen then shows, or what was not understood.</summary>
	public static string Orden(string linea)
	{
		var palabras = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, z = 0;
		if (palabras.Length == 2 && palabras[0] == "tap")
		{
			var boton = Engine.objects.Find(o => o.name == palabras[1] && o.GetComponent<Collider>() != null);
			if (boton == null) return "nothing named " + palabras[1] + " to tap";
			var en = new Vector2(boton.transform.position.x, boton.transform.position.z);
			Cuadro(new Touch { position = en, phase = TouchPhase.Began });
			Cuadro(new Touch { position = en, phase = TouchPhase.Ended });
		}
		else if (palabras.Length == 3 && palabras[0] == "hold" && Numero(palabras[1], out x) && Numero(palabras[2], out z))
		{
			dedo = new Touch { position = new Vector2(x, z), phase = TouchPhase.Moved };
			Cuadro(new Touch { position = dedo.Value.position, phase = TouchPhase.Began });
		}
		else if (palabras.Length == 1 && palabras[0] == "release" && dedo != null)
		{
			var suelta = dedo.Value;
			suelta.phase = TouchPhase.Ended;
			dedo = null;
			Cuadro(suelta);
		}
		else if (palabras.Length == 2 && palabras[0] == "wait" && Numero(palabras[1], out x))
			for (var i = 0; i < Math.Round(x / Engine.step); i++) Cuadro();
		else if (palabras.Length == 2 && palabras[0] == "net" && (palabras[1] == "on" || palabras[1] == "off"))
		{
			Engine.reachability = palabras[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			Cuadro();
		}
		else return "unknown command: " + linea;
		var dicho = Engine.openedURL != null ? "opened " + Engine.openedURL + "\n" : "";
		Engine.openedURL = null;
		return dicho + Pantalla() + (Engine.quit ? "\nquit" : "");
	}

	static bool Numero(string texto, out float numero)
	{
		return float.TryParse(texto, NumberStyles.Float, CultureInfo.InvariantCulture, out numero);
	}

	/// <summary>One frame, with the given touches or else the one held down.</summary>
	static void Cuadro(params Touch[] toques)
	{
		Engine.touches.AddRange(toques.Length > 0 || dedo == null ? toques : new[] { dedo.Value });
		Engine.Frame();
		Engine.touches.Clear();
	}

	/// <summary>One line of what the screen shows.</summary>
	public static string Pantalla()
	{
		var activos = Engine.objects.Where(o => o.activeSelf).ToList();
		var linea = $"{Application.loadedLevelName}: LEVEL {INICIO.LEVEL} ORO {INICIO.ORO} Enemigos {INICIO.Enemigos} Energia {INICIO.Energia} Bombs {INICIO.Bomb1}/{INICIO.Bomb2}/{INICIO.Bomb3}";
		var nave = GameObject.Find("NAVE");
		if (nave != null)
			linea += $" ship {nave.transform.position.x:0.0} {nave.transform.position.z:0.0} enemies {activos.Count(o => o.tag == "Enemigo")}";
		foreach (var texto in activos.Select(o => o.GetComponent<TextMesh>()).Where(t => t != null))
			linea += $" | {texto.name}: {texto.text}";
		return linea;
	}

	static void EscenaSplash()
	{
		Camara();
		var logo = Nuevo("Logo");
		logo.AddComponent<GUITexture>().pixelInset = new Rect(100, 200, 355, 500);
		logo.AddComponent<Animator>().enabled = false;
		logo.AddComponent<Load>();
		logo.AddComponent<Animacion>();
	}

	static void EscenaMenu()
	{
		Camara();
		Nuevo("Conexion").AddComponent<Conexion>();
		var musica = Nuevo("Musica");
		musica.AddComponent<AudioSource>();
		musica.AddComponent<musica>();
		var pantalla = Nuevo("Screen").AddComponent<screen>();
		pantalla.btn1 = Nuevo("btn1");
		pantalla.btn2 = Nuevo("btn2");
		pantalla.btn3 = Nuevo("btn3");
		foreach (var nombre in new[] { "Titulo", "Sombra2" })
		{
			var titulo = Nuevo(nombre);
			titulo.AddComponent<GUITexture>().pixelInset = new Rect(320, 180, 640, 360);
			titulo.AddComponent<GUIText>().text = "";
			titulo.AddComponent<Estirar>();
		}
		Etiqueta("Levelok");
		var z = 0;
		foreach (var nombre in new[] { "PLAY", "Store", "Scenes", "HDOn", "HDOff", "Connect" }) Boton(nombre, 100, z += 10);
	}

	static void EscenaStore()
	{
		Camara();
		foreach (var nombre in new[] { "LevelSpeed", "NextSpeed", "PrecioSpeed", "LevelDefense", "NextDefense", "PrecioDefense",
			"LevelPower", "NextPower", "PrecioPower", "LevelMissileSpeed", "NextMissileSpeed", "PrecioMissileSpeed",
			"LevelWeapons", "PrecioWeapons", "LevelExpansivesBomb", "PrecioExpansivesBomb", "LevelThermonuclear",
			"PrecioThermonuclear", "LevelF-Solar", "PrecioF-Solar", "LevelSpaceModule ", "PrecioSpaceModule " })
			Texto(nombre, nombre.StartsWith("Next") ? "+10%" : "").gameObject.AddComponent<Speed>();
		for (var i = 1; i <= 4; i++) Texto("Cost" + i, "").gameObject.AddComponent<cost>();
		Boton("Mas", 120, 10);
		Boton("Menos", 120, 20);
		Boton("PLAY", 120, 30);
	}

	static void EscenaEscenas()
	{
		Camara();
		Nuevo("Escenas").AddComponent<Escenas>().cf = Enumerable.Range(0, 11).Select(i => Apagado(Nuevo("cf" + i))).ToArray();
		var fader = Nuevo("Fader");
		fader.AddComponent<Estados>().Anix = fader.AddComponent<Animator>();
		Etiqueta("Level");
		Boton("PLAY", 140, 10);
	}

	static void EscenaEscenario()
	{
		var camara = Camara();
		camara.CAM = camara.transform;
		camara.BOLA = Nuevo("BOLA").transform;
		camara.gameObject.AddComponent<Joystick>();
		Nuevo("Conexion").AddComponent<Conexion>();
		Nuevo("Suelo", 20, 0, 1, "Fondo", -5).transform.localScale = new Vector3(80, 1, 40);
		var nave = Nuevo("NAVE", 0, 0, 2, "Player");
		nave.AddComponent<Mover>().BOLA = camara.BOLA;
		var llama = Nuevo("Llama", -1.5f);
		llama.AddComponent<SpriteRenderer>();
		llama.AddComponent<RotateSprite>();
		llama.transform.parent = nave.transform;
		Nuevo("MIRA", 30);
		explosion = Prefab(Nuevo("Explosion"));
		impacto = Prefab(Nuevo("Impacto"));
		var inicio = Nuevo("INICIO").AddComponent<INICIO>();
		inicio.Numeros = Texto("Numeros", "").gameObject;
		inicio.Gold = Texto("Gold", "").gameObject;
		inicio.BV = Nuevo("BV");
		inicio.BT = Nuevo("BT");
		inicio.Sat1 = Satelite(1, 2.5f, 0, nave);
		inicio.Sat2 = Satelite(2, 0, 2.5f, nave);
		inicio.Sat3 = Satelite(3, 0, -2.5f, nave);
		inicio.Sat4 = Satelite(4, -2.5f, 0, nave);
		inicio.StageClear = Apagado(Boton("Clear", 160, 0));
		inicio.Shot1 = Arma(1, nave);
		inicio.Shot2 = Arma(2, nave);
		inicio.Shot3 = Arma(3, nave);
		inicio.Shot4 = Arma(4, nave);
		inicio.Shot5 = Arma(5, nave);
		inicio.Shot6 = Arma(6, nave);
		inicio.Shot7 = Arma(7, nave);
		inicio.Bomba1 = BotonBomba(1);
		inicio.Bomba2 = BotonBomba(2);
		inicio.Bomba3 = BotonBomba(3);
		var oro = Prefab(Nuevo("Oro"));
		var enemigo = NuevoEnemigo("Enemigo", oro);
		enemigo.AddComponent<MOvDelant>();
		var torreta = NuevoEnemigo("Torreta", oro);
		torreta.AddComponent<miraPlayer>();
		var balaEnemiga = Prefab(Nuevo("BalaEnemiga", 0, 0, 0.5f));
		balaEnemiga.AddComponent<MovBalaEne>().Objetivo = impacto;
		torreta.AddComponent<generaShotEnemigo>().Objetivo = balaEnemiga;
		// cj[0] faces the ship along z 0; cj[15], the turrets', stands a little above the ship, within their range.
		Nuevo("Generadores").AddComponent<Generadores>().cj = Enumerable.Range(0, 18).Select(i =>
		{
			var cj = Apagado(i == 15 ? Nuevo("cj15", 20, 8, 0, "Untagged", 1) : Nuevo("cj" + i, 45, (i % 2 * 2 - 1) * ((i + 1) / 2) * 2));
			var generar = cj.AddComponent<Generar>();
			generar.Objetivo = i == 15 ? torreta : enemigo;
			generar.vel = 3;
			generar.no = true;
			return cj;
		}).ToArray();
		Nuevo("Final", -12, 0, 1, "Finish").transform.localScale = new Vector3(1, 4, 40);
		Nuevo("Limite", 60, 0, 1, "Respawn").transform.localScale = new Vector3(1, 4, 40);
		var espacio = Nuevo("Espacio", 20, 0, 0, "Untagged", -10);
		espacio.AddComponent<Renderer>();
		espacio.AddComponent<scrolltextura>();
		Boton("KOscene", 160, 10);
		Boton("KO", 160, 20);
		Etiqueta("Level");
	}

	/// <summary>An object at x, y, z; given a size, a box of that side.</summary>
	static GameObject Nuevo(string nombre, float x = 0, float z = 0, float lado = 0, string tag = "Untagged", float y = 0)
	{
		var objeto = new GameObject(nombre) { tag = tag };
		objeto.transform.position = new Vector3(x, y, z);
		if (lado <= 0) return objeto;
		objeto.transform.localScale = new Vector3(lado, lado, lado);
		objeto.AddComponent<Collider>();
		return objeto;
	}

	static GameObject Boton(string nombre, float x, float z) { return Nuevo(nombre, x, z, 4, "Untagged", 10); }

	static GameObject Apagado(GameObject objeto)
	{
		objeto.SetActive(false);
		return objeto;
	}

	static GameObject Prefab(GameObject objeto)
	{
		Engine.Prefab(objeto);
		return objeto;
	}

	static toque Camara()
	{
		var camara = Nuevo("Main Camera");
		camara.AddComponent<Camera>();
		return camara.AddComponent<toque>();
	}

	static TextMesh Texto(string nombre, string texto)
	{
		var etiqueta = Nuevo(nombre).AddComponent<TextMesh>();
		etiqueta.text = texto;
		return etiqueta;
	}

	static void Etiqueta(string nombre) { Texto(nombre, "").gameObject.AddComponent<Levels>(); }

	static GameObject Satelite(int n, float x, float z, GameObject nave)
	{
		var sat = Apagado(Nuevo("Sat" + n, x, z, 1, "Sat"));
		sat.transform.parent = nave.transform;
		return sat;
	}

	/// <summary>Gun n rides on the ship; Shot3 fires Bala3, Shot4 the missile.</summary>
	static GameObject Arma(int n, GameObject nave)
	{
		var arma = Apagado(Nuevo("Shot" + n));
		arma.transform.parent = nave.transform;
		arma.AddComponent<GeneraShot>().Objetivo = Proyectil(n == 3 ? "Bala3" : n == 4 ? "Bala4Misil" : "Bala", "Bala");
		return arma;
	}

	/// <summary>Bomb button n stands above the field at z 6n - 12, and its bombs fly ahead to MIRA.</summary>
	static GameObject BotonBomba(int n)
	{
		var boton = Apagado(Nuevo("Bomba" + n, -6, n * 6 - 12, 2));
		boton.GetComponent<Collider>().center = new Vector3(0, 10, 0);
		var bomba = Proyectil("Bomba", "Bomba");
		(bomba.GetComponent<moverBala>().Dir, bomba.GetComponent<moverBala>().DirX) = (0, 1);
		boton.AddComponent<GeneraBomb>().Objetivo = bomba;
		return boton;
	}

	static GameObject Proyectil(string nombre, string tag)
	{
		var bala = Prefab(Nuevo(nombre, 0, 0, 0.5f, tag));
		var mover = bala.AddComponent<moverBala>();
		mover.Objetivo = impacto;
		mover.Objetivo2 = explosion;
		return bala;
	}

	static GameObject NuevoEnemigo(string nombre, GameObject oro)
	{
		var enemigo = Prefab(Nuevo(nombre, 0, 0, 2, "Enemigo"));
		var script = enemigo.AddComponent<Enemigo>();
		script.Anix = enemigo.AddComponent<Animator>();
		script.Objetivo = explosion;
		script.Objetivo2 = impacto;
		script.Objeto = new[] { oro };
		return enemigo;
	}
}

/// <summary>The splash's animation, which the stand-in does not play: once Load turns its Animator
/// on, it sets LOAD as the animation's end would.</summary>
public class Animacion : MonoBehaviour
{
	void Update()
	{
		if (GetComponent<Animator>().enabled) GetComponent<Load>().LOAD = true;
	}
}
