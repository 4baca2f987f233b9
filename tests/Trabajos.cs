// One short test for each job in ../shared/JOBS.md, played through the start's scenes and the real
// scripts, then the rules those jobs rest on. The game's state is static: each test sets what it
// relies on first.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Ejemplo;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Trabajos
{
	/// <summary>Starts the game, lets the splash open the Menu, then plays the commands.</summary>
	static string Abrir(params string[] ordenes)
	{
		Iniciar();
		var pantalla = Orden("wait 2");
		foreach (var orden in ordenes) pantalla = Orden(orden);
		return pantalla;
	}

	static string[] Activos(string prefijo)
	{
		return Engine.objects.Where(o => o.activeSelf && o.name.StartsWith(prefijo)).Select(o => o.name).ToArray();
	}

	static int Cuantos(string nombre) { return Engine.objects.Count(o => o.name == nombre); }

	static string[] Textos(params string[] nombres)
	{
		return nombres.Select(n => GameObject.Find(n).GetComponent<TextMesh>().text).ToArray();
	}

	[Fact]
	public void Splash_ajusta_la_pantalla_y_abre_el_Menu()
	{
		screen.btn = 1;
		INICIO.Cargar = false;
		Iniciar();
		Orden("wait 0.02");
		Assert.Equal((277, 493, -1, true), (Screen.width, Screen.height, Screen.sleepTimeout, INICIO.Cargar));
		var logo = GameObject.Find("Logo");
		Orden("wait 1.04");
		var inset = logo.GetComponent<GUITexture>().pixelInset;
		Assert.Equal((100 * 277 / 555f, 200 * 493 / 987f, 355 * 277 / 555f, 500 * 493 / 987f), (inset.x, inset.y, inset.width, inset.height));
		Assert.False(logo.GetComponent<Animator>().enabled);
		Orden("wait 0.3");
		Assert.True(logo.GetComponent<Animator>().enabled);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void Botones_del_menu()
	{
		screen.btn = 0;
		(INICIO.LEVEL, INICIO.NAVES, INICIO.Run, INICIO.Salvar, INICIO.Now) = (3, 0, false, false, false);
		Abrir("hold 500 500", "release");
		Assert.Equal(("Menu", false, 555, false), (Application.loadedLevelName, INICIO.Run, Screen.width, INICIO.Salvar));
		Orden("tap HDOn");
		Assert.Equal((360, 640, false), (Screen.width, Screen.height, INICIO.HD));
		Orden("tap HDOff");
		Assert.Equal((720, 1280, true), (Screen.width, Screen.height, INICIO.HD));
		Assert.StartsWith("opened ", Orden("tap Connect"));
		Assert.True(INICIO.Now);
		Orden("tap Scenes");
		Assert.Equal(("Escenas", true), (Application.loadedLevelName, INICIO.Salvar));
		Abrir("tap Store", "tap Mas", "tap Mas", "tap Menos");
		Assert.Equal(("Store", 1), (Application.loadedLevelName, INICIO.NAVES));
		(INICIO.Clear, INICIO.Energia, INICIO.Muerto) = (true, 5, true);
		Abrir("tap PLAY");
		Assert.Equal(("Escenario", true, false, 16, 100f, false),
			(Application.loadedLevelName, INICIO.Run, INICIO.Clear, INICIO.Enemigos, INICIO.Energia, INICIO.Muerto));
	}

	[Fact]
	public void Fin_de_fase()
	{
		(INICIO.LEVEL, INICIO.LEVELMAX, INICIO.ORO) = (1, 1, 0);
		Abrir("tap PLAY", "wait 0.1");
		Assert.Null(GameObject.Find("Clear"));
		INICIO.Enemigos = 0;
		Orden("wait 0.02");
		INICIO.Salvar = false;
		Orden("tap Clear");
		Assert.Equal(("Escenas", true, 110, 2, 2f, 14, true),
			(Application.loadedLevelName, INICIO.Clear, INICIO.ORO, INICIO.LEVELMAX, INICIO.LEVEL, INICIO.Enemigos, INICIO.Salvar));
		Orden("tap PLAY");
		INICIO.Salvar = false;
		Orden("tap KOscene");
		Assert.Equal(("Escenas", true), (Application.loadedLevelName, INICIO.Salvar));
		Orden("tap PLAY");
		INICIO.Salvar = false;
		Orden("net off");
		Orden("tap KO");
		Assert.Equal((true, false), (Engine.quit, INICIO.Salvar));
		Engine.quit = false;
		Orden("net on");
		Orden("tap KO");
		Assert.Equal((true, true), (Engine.quit, INICIO.Salvar));
	}

	[Fact]
	public void La_nave_sigue_el_dedo()
	{
		Abrir("tap PLAY", "hold 5 5", "wait 1");
		var nave = GameObject.Find("NAVE").transform;
		Assert.Equal((5f, 5f), (nave.position.x, nave.position.z));
		Orden("hold -4 8");
		Orden("wait 1.5");
		Assert.Equal((-4f, 8f), (nave.position.x, nave.position.z));
		Orden("hold 20 0");
		Orden("wait 0.3");
		Orden("release");
		var parada = nave.position;
		Orden("wait 1");
		Assert.Equal(parada, nave.position);
		Assert.True(parada.x < 20);
	}

	[Fact]
	public void Disparo_del_jugador()
	{
		(INICIO.ARMAS, INICIO.Muerto, INICIO.Velocidad, INICIO.GeneMis, INICIO.VeloMis) = (0, false, 0, 0.6f, 20);
		Abrir("tap PLAY", "wait 2.9");
		Assert.Equal(new[] { "Shot1" }, Activos("Shot"));
		var balas = Engine.objects.Where(o => o.name == "Bala(Clone)").Select(o => o.transform.position.x).ToList();
		Assert.Equal(5, balas.Count);
		Assert.InRange(balas[0] - balas[1], 12f, 12.5f);
		Orden("wait 0.2");
		Assert.Equal(1, Cuantos("Impacto(Clone)"));
	}

	[Fact]
	public void Armas_misil_canon_y_muerto()
	{
		(INICIO.ARMAS, INICIO.Muerto, INICIO.Velocidad, INICIO.GeneMis) = (3, false, 0, 0.6f);
		Abrir("tap PLAY", "wait 1");
		Assert.Equal(new[] { "Shot4" }, Activos("Shot"));
		var misiles = Engine.objects.Where(o => o.name == "Bala4Misil(Clone)").ToList();
		Assert.Equal(2, misiles.Count);
		Assert.All(misiles, m => Assert.Equal(0f, m.transform.position.x));
		misiles[0].name = "Cannon";
		INICIO.Muerto = true;
		Orden("wait 1");
		Assert.Equal(14f, misiles[0].transform.position.x, 2);
		Assert.Equal(1, Cuantos("Bala4Misil(Clone)"));
		Object.Instantiate(GameObject.Find("Shot4").GetComponent<GeneraShot>().Objetivo, new Vector3(60, 0, 0), Quaternion.identity);
		Orden("wait 0.04");
		Assert.Equal((1, 1), (Cuantos("Explosion(Clone)"), Cuantos("Bala4Misil(Clone)")));
	}

	[Fact]
	public void Bombas()
	{
		INICIO.Bomb1 = 2;
		Abrir("tap PLAY", "wait 0.1");
		Orden("tap Bomba1");
		Assert.Equal((1, 1), (INICIO.Bomb1, Cuantos("Bomba(Clone)")));
		var mira = GameObject.Find("MIRA").transform.position;
		var bomba = GameObject.Find("Bomba(Clone)").transform;
		var lejos = Vector3.Distance(bomba.position, mira);
		Orden("wait 0.5");
		Assert.Equal(lejos - INICIO.VeloMis / 2, Vector3.Distance(bomba.position, mira), 1);
		Orden("tap Bomba1");
		Assert.Equal((0, 2), (INICIO.Bomb1, Cuantos("Bomba(Clone)")));
		Assert.Null(GameObject.Find("Bomba1"));
		Orden("tap Bomba1");
		Assert.Equal((0, 2), (INICIO.Bomb1, Cuantos("Bomba(Clone)")));
	}

	[Fact]
	public void Oleadas_de_enemigos()
	{
		INICIO.LEVEL = 2;
		Abrir("tap PLAY");
		INICIO.Muerto = true;
		Orden("wait 0.1");
		Assert.Equal(new[] { "cj0", "cj15" }, Activos("cj"));
		Orden("wait 3.1");
		Assert.Equal((1, 1), (Cuantos("Enemigo(Clone)"), Cuantos("Torreta(Clone)")));
		Orden("wait 3");
		Assert.Equal((2, 2), (Cuantos("Enemigo(Clone)"), Cuantos("Torreta(Clone)")));
		INICIO.Enemigos = 0;
		Orden("wait 3");
		Assert.Equal((2, 2), (Cuantos("Enemigo(Clone)"), Cuantos("Torreta(Clone)")));
	}

	[Fact]
	public void Generadores_por_nivel()
	{
		foreach (var (nivel, encendidos) in new[] { (1f, "0"), (3f, "0 1 15"), (13f, "0 1 2 3 5 14 15"), (99f, "0 1 2 3 4 5 6 7 8 9 10 11 12 13 14 15 16 17") })
		{
			INICIO.LEVEL = nivel;
			Abrir("tap PLAY", "wait 0.04");
			Assert.Equal(encendidos.Split(' ').Select(i => "cj" + i).OrderBy(n => n), Activos("cj").OrderBy(n => n));
		}
	}

	[Fact]
	public void Enemigo_herido_y_derribado()
	{
		(INICIO.LEVEL, INICIO.Poder, INICIO.ARMAS, INICIO.ORO, INICIO.Muerto) = (1, 0, 0, 0, false);
		Abrir("tap PLAY", "wait 3.1");
		var enemigo = GameObject.Find("Enemigo(Clone)").GetComponent<Enemigo>();
		Assert.Equal(3, enemigo.Energia);
		for (var i = 0; i < 200 && enemigo.Energia == 3; i++) Orden("wait 0.02");
		Assert.Equal((2, 1), (enemigo.Energia, enemigo.Anix.GetInteger("Estado")));
		Assert.Contains(Engine.objects, o => o.name == "Impacto(Clone)" && Vector3.Distance(o.transform.position, enemigo.transform.position) < 0.1f);
		Orden("wait 0.1");
		Assert.Equal(0, enemigo.Anix.GetInteger("Estado"));
		for (var i = 0; i < 200 && Engine.objects.Contains(enemigo.gameObject); i++) Orden("wait 0.02");
		Assert.Equal((11, 5, 1, 1), (INICIO.Enemigos, INICIO.ORO, Cuantos("Oro(Clone)"), Cuantos("Explosion(Clone)")));
		INICIO.Muerto = true;
		Orden("wait 3.1");
		var otro = GameObject.Find("Enemigo(Clone)");
		otro.transform.position = new Vector3(-11, 0, 0);
		Orden("wait 0.04");
		Assert.DoesNotContain(otro, Engine.objects);
		Assert.Equal((11, 5), (INICIO.Enemigos, INICIO.ORO));
	}

	[Fact]
	public void Danos_de_cada_golpe()
	{
		(INICIO.LEVEL, INICIO.Bomb1) = (12, 0);
		Abrir("tap PLAY");
		INICIO.Muerto = true;
		Orden("wait 3.1");
		var enemigo = GameObject.Find("Enemigo(Clone)").GetComponent<Enemigo>();
		Assert.Equal(5, enemigo.Energia);
		int Golpe(string lanzador, int armas, int poder)
		{
			(INICIO.ARMAS, INICIO.Poder, enemigo.Energia) = (armas, poder, 100);
			var quien = Engine.objects.Find(o => o.name == lanzador);
			var proyectil = quien.GetComponent<GeneraShot>()?.Objetivo ?? quien.GetComponent<GeneraBomb>().Objetivo;
			Object.Instantiate(proyectil, enemigo.transform.position, Quaternion.identity);
			Orden("wait 0.02");
			return 100 - enemigo.Energia;
		}
		Assert.Equal(1, Golpe("Shot1", 0, 0));
		Assert.Equal(3, Golpe("Shot1", 0, 2));
		Assert.Equal(15, Golpe("Bomba1", 0, 0));
		Assert.Equal(2, Golpe("Shot1", 4, 0));
		Assert.Equal(6, Golpe("Shot3", 6, 0));
		Assert.Equal(9, Golpe("Shot4", 0, 0));
		(enemigo.Energia, INICIO.Enemigos, INICIO.ORO) = (1, 5, 0);
		var bala = Engine.objects.Find(o => o.name == "Shot1").GetComponent<GeneraShot>().Objetivo;
		for (var i = 0; i < 2; i++) Object.Instantiate(bala, enemigo.transform.position, Quaternion.identity);
		Orden("wait 0.02");
		Assert.Equal((4, 5, 1), (INICIO.Enemigos, INICIO.ORO, Cuantos("Oro(Clone)")));
	}

	[Fact]
	public void Vuelo_del_enemigo()
	{
		INICIO.LEVEL = 1;
		Abrir("tap PLAY");
		INICIO.Muerto = true;
		Orden("hold -8 0");
		Orden("wait 3.1");
		var enemigo = GameObject.Find("Enemigo(Clone)").transform;
		var quieto = enemigo.position.x;
		Orden("wait 0.5");
		Assert.Equal(quieto, enemigo.position.x);
		Orden("hold 0 0");
		Orden("wait 1");
		var x = enemigo.position.x;
		Orden("wait 1");
		Assert.Equal(2f, x - enemigo.position.x, 3);
		var mov = enemigo.GetComponent<MOvDelant>();
		mov.StopCerca = true;
		enemigo.position = new Vector3(10, 0, 0);
		Orden("wait 0.5");
		Assert.Equal(12.5f, enemigo.position.x, 3);
		mov.RoteCerca = true;
		Orden("wait 0.5");
		Assert.True(enemigo.position.x < 10.5f);
		Assert.NotEqual(0f, enemigo.localRotation.x);
	}

	[Fact]
	public void Torretas()
	{
		(INICIO.LEVEL, INICIO.Muerto, INICIO.GeneMis, INICIO.VeloMis, INICIO.Dif, INICIO.Module) = (2, false, 0.6f, 20, 3, 0);
		Abrir("tap PLAY", "wait 3.1");
		INICIO.Enemigos = 0;
		var torreta = GameObject.Find("Torreta(Clone)").transform;
		var nave = GameObject.Find("NAVE").transform;
		var mira = torreta.localRotation * new Vector3(0, 0, 1);
		var hacia = nave.position - torreta.position;
		hacia.y = 0;
		Assert.Equal((0f, 0f), (torreta.localRotation.x, torreta.localRotation.z));
		Assert.Equal(hacia.x / hacia.magnitude, mira.x, 3);
		Assert.Equal(hacia.z / hacia.magnitude, mira.z, 3);
		var primera = GameObject.Find("BalaEnemiga(Clone)");
		var lejos = Vector3.Distance(primera.transform.position, nave.position);
		Orden("wait 1");
		Assert.Equal(20f / 3 * 1.02f, lejos - Vector3.Distance(primera.transform.position, nave.position), 2);
		Orden("wait 2.5");
		Assert.DoesNotContain(primera, Engine.objects);
		Assert.Contains(Engine.objects, o => o.name == "Impacto(Clone)" && Vector3.Distance(o.transform.position, nave.position) < 2);
		var ultima = Engine.objects.Last(o => o.name == "BalaEnemiga(Clone)");
		Orden("hold -8 -15");
		Orden("wait 3.5");
		Assert.Contains(ultima, Engine.objects);
		Orden("wait 1");
		Assert.DoesNotContain(ultima, Engine.objects);
	}

	[Fact]
	public void Torreta_rafagas_descanso_y_alcance()
	{
		(INICIO.LEVEL, INICIO.GeneMis) = (2, 0.6f);
		Abrir("tap PLAY");
		INICIO.Muerto = true;
		Orden("wait 3.06");
		INICIO.Enemigos = 0;
		var vistas = new List<GameObject>();
		var cuadros = new List<int>();
		for (var i = 0; i < 250; i++)
		{
			Orden("wait 0.02");
			foreach (var bala in Engine.objects.Where(o => o.name == "BalaEnemiga(Clone)" && !vistas.Contains(o)))
			{
				vistas.Add(bala);
				cuadros.Add(i);
			}
		}
		var pausas = cuadros.Zip(cuadros.Skip(1), (a, b) => (b - a) * Engine.step).ToArray();
		Assert.Equal(5, cuadros.Count);
		Assert.All(new[] { pausas[0], pausas[1], pausas[3] }, p => Assert.InRange(p, 0.6f, 0.65f));
		Assert.InRange(pausas[2], 2.6f, 2.65f);
		Orden("hold -8 -15");
		Orden("wait 2");
		var antes = Engine.objects.Where(o => o.name == "BalaEnemiga(Clone)").ToList();
		Orden("wait 3");
		Assert.All(Engine.objects.Where(o => o.name == "BalaEnemiga(Clone)"), b => Assert.Contains(b, antes));
	}

	[Fact]
	public void Marcadores()
	{
		(INICIO.Module, INICIO.LEVEL, INICIO.Velocidad) = (2, 5, 40);
		Abrir("tap PLAY", "wait 0.02");
		Assert.Equal(new[] { "Sat1", "Sat2" }, Activos("Sat"));
		var (bv, bt) = (GameObject.Find("BV").transform, GameObject.Find("BT").transform);
		INICIO.Energia = 50;
		Orden("wait 0.02");
		Assert.Equal(0.5f, bv.localScale.y);
		Assert.InRange(bt.localScale.y, 0.399f, 0.4f);
		Assert.True(INICIO.Velocidad < 40);
		INICIO.Energia = 150;
		Orden("wait 0.02");
		Assert.Equal(100, INICIO.Energia);
		(INICIO.Energia, INICIO.Velocidad) = (-20, 0.002f);
		Orden("wait 0.02");
		Assert.Equal((0f, 0f, 0f), (INICIO.Energia, bv.localScale.y, bt.localScale.y));
		INICIO.Enemigos = 0;
		Orden("wait 0.02");
		Assert.Equal(150, INICIO.Bonus);
	}

	[Fact]
	public void Etiquetas_de_la_tienda()
	{
		INICIO.LEVEL = 4;
		Abrir("wait 0.02");
		Assert.Equal(new[] { "Lv: 4" }, Textos("Levelok"));
		Abrir("tap Store");
		(INICIO.Velocidad, INICIO.Defensa, INICIO.Poder, INICIO.ARMAS, INICIO.VeloMis, INICIO.NAVES) = (40, 3, 2, 3, 20, 1);
		(INICIO.Bomb1, INICIO.Module, INICIO.COST1, INICIO.COST2) = (2, 1, true, false);
		Orden("wait 0.02");
		Assert.Equal(new[] { "50%", "160 ", "30%", "230 ", "20%", "+10%", "580 ", "60%", "285 ", "4 ", "490 ", "2 ", "120 ", "1 ", "1320 ", "Available", "" },
			Textos("LevelSpeed", "PrecioSpeed", "LevelDefense", "PrecioDefense", "LevelPower", "NextPower", "PrecioPower", "LevelMissileSpeed",
				"PrecioMissileSpeed", "LevelWeapons", "PrecioWeapons", "LevelExpansivesBomb", "PrecioExpansivesBomb", "LevelSpaceModule ",
				"PrecioSpaceModule ", "Cost1", "Cost2"));
		Abrir("tap Scenes", "wait 0.02");
		Assert.Equal(new[] { "4" }, Textos("Level"));
	}

	[Fact]
	public void Tienda_al_maximo_y_sin_naves()
	{
		Abrir("tap Store");
		(INICIO.Velocidad, INICIO.Defensa, INICIO.Poder, INICIO.VeloMis, INICIO.ARMAS, INICIO.Module, INICIO.NAVES) = (90, 10, 10, 28, 6, 4, 1);
		Orden("wait 0.02");
		Assert.All(Textos("NextSpeed", "PrecioSpeed", "NextDefense", "PrecioDefense", "NextPower", "PrecioPower", "NextMissileSpeed",
			"PrecioMissileSpeed", "PrecioWeapons", "PrecioSpaceModule "), t => Assert.Equal(" ", t));
		Abrir("tap Store");
		(INICIO.Velocidad, INICIO.Defensa, INICIO.Poder, INICIO.VeloMis, INICIO.ARMAS, INICIO.Module, INICIO.NAVES) = (0, 2, 6, 20, 2, 1, 0);
		Orden("wait 0.02");
		Assert.Equal(new[] { " ", " ", " ", " ", " ", " ", "160 ", "285 " }, Textos("NextDefense", "PrecioDefense", "NextPower", "PrecioPower",
			"PrecioWeapons", "PrecioSpaceModule ", "PrecioSpeed", "PrecioMissileSpeed"));
	}

	[Fact]
	public void Fondos_y_fundido()
	{
		(INICIO.Clear, INICIO.LEVEL, INICIO.FADE) = (false, 7, false);
		Abrir("tap Scenes", "wait 0.02");
		Assert.Equal(new[] { "cf8" }, Activos("cf"));
		var fader = GameObject.Find("Fader");
		INICIO.FADE = true;
		Orden("wait 0.02");
		Assert.Equal(1, fader.GetComponent<Animator>().GetInteger("Estado"));
		fader.GetComponent<Estados>().Negro = true;
		Orden("wait 0.02");
		Assert.Equal((false, "Escenas"), (INICIO.FADE, Application.loadedLevelName));
		Assert.DoesNotContain(fader, Engine.objects);
		INICIO.Clear = true;
		Abrir("tap Scenes", "wait 0.02");
		Assert.Empty(Activos("cf"));
	}

	[Fact]
	public void Fondo_por_nivel()
	{
		INICIO.Clear = false;
		foreach (var (nivel, fondo) in new[] { (4f, "cf0"), (5f, "cf8"), (14f, "cf9"), (15f, "cf1"), (45f, "cf7"), (54f, "cf8"), (59f, "cf9"), (60f, "cf10") })
		{
			INICIO.LEVEL = nivel;
			Abrir("tap Scenes", "wait 0.02");
			Assert.Equal(new[] { fondo }, Activos("cf"));
		}
	}

	[Fact]
	public void Ajuste_de_pantalla()
	{
		screen.btn = 0;
		Abrir("wait 0.02");
		var titulo = GameObject.Find("Titulo").GetComponent<GUITexture>();
		var sombra = GameObject.Find("Sombra2");
		Assert.Equal((555 * 320 / 1280f, 987 * 180 / 720f, 555 * 640 / 1280f, 987 * 360 / 720f),
			(titulo.pixelInset.x, titulo.pixelInset.y, titulo.pixelInset.width, titulo.pixelInset.height));
		Assert.Equal((true, false), (titulo.enabled, sombra.GetComponent<GUITexture>().enabled));
		Assert.Equal(new[] { "btn1" }, Activos("btn"));
		sombra.GetComponent<GUIText>().text = "Lv";
		screen.btn = 2;
		Orden("wait 0.02");
		Assert.True(sombra.GetComponent<GUITexture>().enabled);
		Assert.Equal(new[] { "btn3" }, Activos("btn"));
		screen.btn = 0;
	}

	[Fact]
	public void Efectos_y_musica()
	{
		(musica.dn, INICIO.Muerto) = (false, false);
		Abrir("wait 3.1");
		var primera = GameObject.Find("Musica");
		Assert.True(primera.GetComponent<AudioSource>().isPlaying);
		Abrir("wait 3.1");
		var segunda = Engine.objects.Last(o => o.name == "Musica");
		Assert.False(segunda.GetComponent<AudioSource>().isPlaying);
		Orden("tap PLAY");
		Assert.Contains(primera, Engine.objects);
		Assert.DoesNotContain(segunda, Engine.objects);
		var material = GameObject.Find("Espacio").GetComponent<Renderer>().material;
		Orden("wait 0.02");
		var antes = material.GetTextureOffset("_MainTex").x;
		Orden("wait 0.5");
		Assert.Equal(antes + 0.5f, material.GetTextureOffset("_MainTex").x, 3);
		INICIO.Muerto = true;
		antes = material.GetTextureOffset("_MainTex").x;
		Orden("wait 0.5");
		Assert.Equal(antes, material.GetTextureOffset("_MainTex").x);
		var llama = GameObject.Find("Llama").GetComponent<SpriteRenderer>();
		var vistos = new HashSet<bool>();
		for (var i = 0; i < 4; i++)
		{
			Orden("wait 0.02");
			vistos.Add(llama.flipY);
		}
		Assert.Equal(2, vistos.Count);
	}
}
